/*
 * Holds public settings with starting defaults: a first number, place and item counts, a first
 * address and step, a flag and text.
 */
namespace IxviRa
{
    public class DataMultiply
    {
        public int FirstNum;
        public int NumPlace;
        public int NumItems;
        public int FirstAddr;
        public int AddrIncrement;
        public bool bSubTree;
        public string strBasicText;

        /// <summary>
        /// Defaults mean a single item at address 1, stepping by 1, with empty text.
        /// </summary>
        public DataMultiply()
        {
            FirstNum = 0;
            NumPlace = 1;
            NumItems = 1;
            FirstAddr = 1;
            AddrIncrement = 1;
            bSubTree = true;
            strBasicText = "";
        }
    }
}
