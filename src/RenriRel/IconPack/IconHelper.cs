using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Microsoft.API;

namespace RenriRel.IconPack
{
    /// <summary>
    /// Reads the icons of a DLL or EXE from the resource table of its PE file, and splits an icon
    /// into its images.
    /// </summary>
    public static class IconHelper
    {
        /// <summary>
        /// Returns each RT_GROUP_ICON of the file as one Icon holding all of its RT_ICON images.
        /// Images stored as PNG are left out, since they cannot be read here.
        /// </summary>
        public static List<Icon> ExtractAllIcons(string fileName)
        {
            byte[] file = File.ReadAllBytes(fileName);
            Dictionary<int, byte[]> images = new Dictionary<int, byte[]>();
            List<byte[]> groups = new List<byte[]>();
            ReadResources(file, images, groups);

            List<Icon> icons = new List<Icon>();
            foreach (byte[] group in groups)
            {
                // GRPICONDIR: 6 bytes, then 14-byte entries whose last two bytes are the RT_ICON id.
                List<byte[]> entries = new List<byte[]>();
                List<byte[]> data = new List<byte[]>();
                int count = BitConverter.ToUInt16(group, 4);
                for (int i = 0; i < count && 6 + 14 * (i + 1) <= group.Length; i++)
                {
                    byte[] image;
                    if (images.TryGetValue(BitConverter.ToUInt16(group, 6 + 14 * i + 12), out image) && !IsPng(image))
                    {
                        byte[] entry = new byte[12];
                        Array.Copy(group, 6 + 14 * i, entry, 0, 12);
                        entries.Add(entry);
                        data.Add(image);
                    }
                }
                if (entries.Count > 0)
                {
                    icons.Add(new Icon(new MemoryStream(BuildIcoFile(entries, data))));
                }
            }
            if (icons.Count == 0)
            {
                throw new Win32Exception((int)GetLastErrorResult.ERROR_RESOURCE_TYPE_NOT_FOUND, "No icons were found in " + Path.GetFileName(fileName) + ".");
            }
            return icons;
        }

        /// <summary>
        /// Returns one Icon for each image of the given icon.
        /// </summary>
        public static List<Icon> SplitGroupIcon(Icon icon)
        {
            MemoryStream ms = new MemoryStream();
            icon.Save(ms);
            byte[] ico = ms.ToArray();

            // ICONDIR: 6 bytes, then 16-byte entries: 12 bytes of description, size, offset.
            List<Icon> icons = new List<Icon>();
            int count = BitConverter.ToUInt16(ico, 4);
            for (int i = 0; i < count; i++)
            {
                int entry = 6 + 16 * i;
                byte[] description = new byte[12];
                Array.Copy(ico, entry, description, 0, 12);
                byte[] image = new byte[BitConverter.ToInt32(ico, entry + 8)];
                Array.Copy(ico, BitConverter.ToInt32(ico, entry + 12), image, 0, image.Length);
                icons.Add(new Icon(new MemoryStream(BuildIcoFile(new List<byte[]> { description }, new List<byte[]> { image }))));
            }
            return icons;
        }

        private static bool IsPng(byte[] image)
        {
            return image.Length >= 4 && image[0] == 0x89 && image[1] == 'P' && image[2] == 'N' && image[3] == 'G';
        }

        /// <summary>
        /// Lays out an .ico file: ICONDIR, one ICONDIRENTRY per image (its first 8 bytes are the
        /// width, height, colour count, planes and bit count), then the images.
        /// </summary>
        private static byte[] BuildIcoFile(List<byte[]> entries, List<byte[]> images)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((ushort)0);
            w.Write((ushort)1);
            w.Write((ushort)entries.Count);
            int offset = 6 + 16 * entries.Count;
            for (int i = 0; i < entries.Count; i++)
            {
                w.Write(entries[i], 0, 8);
                w.Write(images[i].Length);
                w.Write(offset);
                offset += images[i].Length;
            }
            foreach (byte[] image in images)
            {
                w.Write(image);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Walks the PE file's resource directory (type, name, language) and collects the RT_ICON
        /// images by id and the RT_GROUP_ICON directories.
        /// </summary>
        private static void ReadResources(byte[] file, Dictionary<int, byte[]> images, List<byte[]> groups)
        {
            try
            {
                if (file[0] != 'M' || file[1] != 'Z')
                    throw new BadImageFormatException();
                int pe = BitConverter.ToInt32(file, 0x3C);
                if (BitConverter.ToUInt32(file, pe) != 0x00004550)
                    throw new BadImageFormatException();
                int sections = BitConverter.ToUInt16(file, pe + 6);
                int optionalHeader = pe + 24;
                int sectionTable = optionalHeader + BitConverter.ToUInt16(file, pe + 20);
                // The resource table is data directory 2; PE32+ has 16 more bytes before them.
                int directories = optionalHeader + (BitConverter.ToUInt16(file, optionalHeader) == 0x20B ? 112 : 96);
                int resourceRva = BitConverter.ToInt32(file, directories + 2 * 8);
                if (resourceRva == 0)
                    return;

                Func<int, int> toOffset = rva =>
                {
                    for (int s = 0; s < sections; s++)
                    {
                        int header = sectionTable + 40 * s;
                        int address = BitConverter.ToInt32(file, header + 12);
                        int size = Math.Max(BitConverter.ToInt32(file, header + 8), BitConverter.ToInt32(file, header + 16));
                        if (rva >= address && rva < address + size)
                            return rva - address + BitConverter.ToInt32(file, header + 20);
                    }
                    throw new BadImageFormatException();
                };

                int root = toOffset(resourceRva);
                foreach (KeyValuePair<int, int> type in ReadDirectory(file, root, root))
                {
                    if (type.Key != (int)ResourceTypes.RT_ICON && type.Key != (int)ResourceTypes.RT_GROUP_ICON)
                        continue;
                    foreach (KeyValuePair<int, int> name in ReadDirectory(file, root, type.Value))
                    {
                        // The first language of each name is taken.
                        foreach (KeyValuePair<int, int> language in ReadDirectory(file, root, name.Value))
                        {
                            byte[] data = new byte[BitConverter.ToInt32(file, language.Value + 4)];
                            Array.Copy(file, toOffset(BitConverter.ToInt32(file, language.Value)), data, 0, data.Length);
                            if (type.Key == (int)ResourceTypes.RT_ICON)
                                images[name.Key] = data;
                            else
                                groups.Add(data);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is BadImageFormatException || ex is ArgumentException || ex is IndexOutOfRangeException)
            {
                throw new Win32Exception((int)GetLastErrorResult.ERROR_BAD_EXE_FORMAT, "The file is not a valid program or library.");
            }
        }

        /// <summary>
        /// Lists a resource directory's entries as (id, file offset of the entry's subdirectory or
        /// data entry). Named entries get id -1.
        /// </summary>
        private static List<KeyValuePair<int, int>> ReadDirectory(byte[] file, int root, int directory)
        {
            List<KeyValuePair<int, int>> entries = new List<KeyValuePair<int, int>>();
            int count = BitConverter.ToUInt16(file, directory + 12) + BitConverter.ToUInt16(file, directory + 14);
            for (int i = 0; i < count; i++)
            {
                uint name = BitConverter.ToUInt32(file, directory + 16 + 8 * i);
                uint offset = BitConverter.ToUInt32(file, directory + 16 + 8 * i + 4);
                entries.Add(new KeyValuePair<int, int>((name & 0x80000000) != 0 ? -1 : (int)name, root + (int)(offset & 0x7FFFFFFF)));
            }
            return entries;
        }
    }
}
