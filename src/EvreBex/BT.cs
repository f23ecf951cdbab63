/*
 * Defines two shared margin constants, each equal to seven.
 */
namespace EvreBex
{
    public struct BT
    {
        public const int LeftMargin = 7;
        public const int TextMargin = 7;
    }
}
