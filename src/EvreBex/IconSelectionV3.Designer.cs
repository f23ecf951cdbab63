namespace EvreBex
{
    partial class IconSelectionV3
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static readonly int[] defaultItemImageIndices = new int[]
        {
            2, 24, 25, 26, 27, 0, 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23,
            28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52,
            53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71
        };

        private static readonly string[] defaultIconKeys = new string[]
        {
            "aim_guy.png", "aol_icon.png", "Attention.png", "bomb.png", "bomb_dynamite.png", "bomb_grenade.png",
            "bubble_i.png", "bubble_q.png", "bulb.png", "butterfly.png", "cake.png", "circularsaw.png",
            "control_panel.png", "cow.png", "defrag.png", "disk_blu.png", "disk_blu_lbl.png", "disk_org.png",
            "disk_red.png", "disk_red_lbl.png", "disk_skull.png", "disk_yel.png", "dos.png", "e_orbit.png",
            "Error.png", "Error2.png", "Error3.png", "Error4.png", "file_cabinet.png", "find.png",
            "fortunecookie.png", "garbage_empty.png", "garbage_full.png", "gun.png", "hammer.png", "heart.png",
            "help.png", "hub.png", "hwinfo.png", "ic_a.png", "keys.png", "keys2.png",
            "keys3.png", "labtec.png", "mac.png", "mail.png", "mail_deleted.png", "mailbox.png",
            "mouth.png", "mycomputer.png", "mycomputer2.png", "mycomputer3.png", "newspaper.png", "peripheral.png",
            "plant_leaf.png", "radiation.png", "ram.png", "recycle.png", "recycle2.png", "scanner.png",
            "screw.png", "screw2.png", "setup.png", "sknife.png", "skull.png", "skull2.png",
            "skull3.png", "tux.png", "tux_config.png", "ups.png", "zipdisk.png", "zipdisks.png"
        };

        private static System.Windows.Forms.ListViewItem[] CreateDefaultItems(System.Windows.Forms.ListViewGroup group)
        {
            System.Windows.Forms.ListViewItem[] items = new System.Windows.Forms.ListViewItem[defaultItemImageIndices.Length];
            for (int i = 0; i < defaultItemImageIndices.Length; i++)
            {
                items[i] = new System.Windows.Forms.ListViewItem("", defaultItemImageIndices[i]);
                items[i].Group = group;
            }
            return items;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconSelectionV3));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Your Icons", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Default Icons", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Your Icons", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Default Icons", System.Windows.Forms.HorizontalAlignment.Left);
            this.pictureFinder = new System.Windows.Forms.OpenFileDialog();
            this.defaultIcons = new System.Windows.Forms.ImageList(this.components);
            this.metroShell1 = new DevComponents.DotNetBar.RibbonControl();
            this.btnNoImg = new DevComponents.DotNetBar.ButtonItem();
            this.btnAddItem = new DevComponents.DotNetBar.ButtonItem();
            this.btnAddGroup = new DevComponents.DotNetBar.ButtonItem();
            this.btnAddIcon = new DevComponents.DotNetBar.ButtonItem();
            this.btnRemoveItem = new DevComponents.DotNetBar.ButtonItem();
            this.btnRemoveGroup = new DevComponents.DotNetBar.ButtonItem();
            this.btnRemoveIcon = new DevComponents.DotNetBar.ButtonItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.inputDialog1 = new Ookii.Dialogs.InputDialog(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.loadingLabel = new System.Windows.Forms.Label();
            this.listView2 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // pictureFinder
            // 
            this.pictureFinder.Filter = "JPEG Files (.jpg)|*.jpg|GIF Files (.gif)|*.gif|Portable Network Graphic files (PNG Files)|*.png|Icon Files (ICO Files)|*.ico";
            this.pictureFinder.RestoreDirectory = true;
            this.pictureFinder.SupportMultiDottedExtensions = true;
            this.pictureFinder.FileOk += new System.ComponentModel.CancelEventHandler(this.pictureFinder_FileOk);
            // 
            // defaultIcons
            // 
            this.defaultIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("defaultIcons.ImageStream")));
            this.defaultIcons.TransparentColor = System.Drawing.Color.Transparent;
            for (int i = 0; i < defaultIconKeys.Length; i++)
            {
                this.defaultIcons.Images.SetKeyName(i, defaultIconKeys[i]);
            }
            // 
            // metroShell1
            // 
            this.metroShell1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroShell1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroShell1.CanCustomize = false;
            this.metroShell1.CaptionFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroShell1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroShell1.Font = new System.Drawing.Font("Segoe UI", 10.75F, System.Drawing.FontStyle.Bold);
            this.metroShell1.ForeColor = System.Drawing.Color.Black;
            this.metroShell1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNoImg,
            this.btnAddItem,
            this.btnRemoveItem});
            this.metroShell1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.metroShell1.Location = new System.Drawing.Point(0, 0);
            this.metroShell1.Margin = new System.Windows.Forms.Padding(0);
            this.metroShell1.Name = "metroShell1";
            this.metroShell1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.metroShell1.Size = new System.Drawing.Size(475, 27);
            this.metroShell1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.metroShell1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.metroShell1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.metroShell1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.metroShell1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.metroShell1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.metroShell1.SystemText.QatDialogAddButton = "&Add >>";
            this.metroShell1.SystemText.QatDialogCancelButton = "Cancel";
            this.metroShell1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.metroShell1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.metroShell1.SystemText.QatDialogOkButton = "OK";
            this.metroShell1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.metroShell1.SystemText.QatDialogRemoveButton = "&Remove";
            this.metroShell1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.metroShell1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.metroShell1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.metroShell1.TabGroupHeight = 14;
            this.metroShell1.TabIndex = 0;
            this.metroShell1.Text = "metroShell1";
            this.metroShell1.UseCustomizeDialog = false;
            // 
            // btnNoImg
            // 
            this.btnNoImg.ForeColor = System.Drawing.Color.Black;
            this.btnNoImg.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnNoImg.Name = "btnNoImg";
            this.btnNoImg.Text = "Use No Image";
            this.btnNoImg.Click += new System.EventHandler(this.btnNoImg_Click);
            // 
            // btnAddItem
            // 
            this.btnAddItem.AutoExpandOnClick = true;
            this.btnAddItem.BeginGroup = true;
            this.btnAddItem.ForeColor = System.Drawing.Color.Black;
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAddGroup,
            this.btnAddIcon});
            this.btnAddItem.Text = "Add...";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.ForeColor = System.Drawing.Color.Black;
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Text = "Icon Groups";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnAddIcon
            // 
            this.btnAddIcon.ForeColor = System.Drawing.Color.Black;
            this.btnAddIcon.Name = "btnAddIcon";
            this.btnAddIcon.Text = "Individual Icons";
            this.btnAddIcon.Click += new System.EventHandler(this.btnAddIcon_Click);
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.AutoExpandOnClick = true;
            this.btnRemoveItem.BeginGroup = true;
            this.btnRemoveItem.ForeColor = System.Drawing.Color.Black;
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRemoveGroup,
            this.btnRemoveIcon});
            this.btnRemoveItem.Text = "Remove...";
            // 
            // btnRemoveGroup
            // 
            this.btnRemoveGroup.ForeColor = System.Drawing.Color.Black;
            this.btnRemoveGroup.Name = "btnRemoveGroup";
            this.btnRemoveGroup.Text = "Icon Groups";
            this.btnRemoveGroup.Click += new System.EventHandler(this.btnRemoveGroup_Click);
            // 
            // btnRemoveIcon
            // 
            this.btnRemoveIcon.ForeColor = System.Drawing.Color.Black;
            this.btnRemoveIcon.Name = "btnRemoveIcon";
            this.btnRemoveIcon.Text = "Individual Icons";
            this.btnRemoveIcon.Click += new System.EventHandler(this.btnRemoveIcon_Click);
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroup1.Header = "Your Icons";
            listViewGroup1.Name = "lstVwGrpImported";
            listViewGroup2.Header = "Default Icons";
            listViewGroup2.Name = "lstVwGrpDefault";
            this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.listView1.Items.AddRange(CreateDefaultItems(listViewGroup2));
            this.listView1.LabelWrap = false;
            this.listView1.LargeImageList = this.defaultIcons;
            this.listView1.Location = new System.Drawing.Point(0, 27);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(475, 284);
            this.listView1.TabIndex = 147;
            this.listView1.TileSize = new System.Drawing.Size(37, 37);
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Tile;
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            // 
            // inputDialog1
            // 
            this.inputDialog1.MainInstruction = "Enter a group name.";
            this.inputDialog1.WindowTitle = "ralvevan EvreBex";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // loadingLabel
            // 
            this.loadingLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loadingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.loadingLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold);
            this.loadingLabel.Image = ErrorDesigner.Properties.Resources.aero_busy;
            this.loadingLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.loadingLabel.Location = new System.Drawing.Point(0, 27);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.loadingLabel.Size = new System.Drawing.Size(475, 284);
            this.loadingLabel.TabIndex = 148;
            this.loadingLabel.Text = "Please wait while we load your icons...";
            this.loadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // listView2
            // 
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroup3.Header = "Your Icons";
            listViewGroup3.Name = "lstVwGrpImported";
            listViewGroup4.Header = "Default Icons";
            listViewGroup4.Name = "lstVwGrpDefault";
            this.listView2.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup3,
            listViewGroup4});
            this.listView2.Items.AddRange(CreateDefaultItems(listViewGroup4));
            this.listView2.LabelWrap = false;
            this.listView2.LargeImageList = this.defaultIcons;
            this.listView2.Location = new System.Drawing.Point(0, 27);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(475, 284);
            this.listView2.TabIndex = 149;
            this.listView2.TileSize = new System.Drawing.Size(37, 37);
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Tile;
            this.listView2.Visible = false;
            // 
            // IconSelectionV3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 311);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.loadingLabel);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.metroShell1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(491, 350);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(491, 350);
            this.Name = "IconSelectionV3";
            this.Text = "Select an icon...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IconSelectionV3_FormClosing);
            this.Load += new System.EventHandler(this.IconSelectionV3_Load);
            this.Shown += new System.EventHandler(this.IconSelectionV3_Shown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.OpenFileDialog pictureFinder;
        private System.Windows.Forms.ImageList defaultIcons;
        private DevComponents.DotNetBar.ButtonItem btnNoImg;
        private DevComponents.DotNetBar.ButtonItem btnAddItem;
        private DevComponents.DotNetBar.ButtonItem btnRemoveItem;
        private DevComponents.DotNetBar.ButtonItem btnAddGroup;
        private DevComponents.DotNetBar.ButtonItem btnAddIcon;
        private DevComponents.DotNetBar.ButtonItem btnRemoveGroup;
        private DevComponents.DotNetBar.ButtonItem btnRemoveIcon;
        private System.Windows.Forms.ListView listView1;
        private Ookii.Dialogs.InputDialog inputDialog1;
        public DevComponents.DotNetBar.RibbonControl metroShell1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label loadingLabel;
        private System.Windows.Forms.ListView listView2;
    }
}
