namespace ZalviRo.Utils
{
    /// <summary>
    /// Value type: assigning or passing a LocStructs copies every field, so changes made to a copy
    /// never reach the original.
    /// </summary>
    public struct LocStructs
    {
        public int warehouse;
        /// <summary>
        /// Paired fields like channel1/channel2 appear to bound a range; nothing here enforces
        /// order.
        /// </summary>
        public int channel1;
        public int channel2;
        public int shelf1;
        public int shelf2;
        public int layer1;
        public int layer2;
        public int col1;
        public int col2;
        public int elabId;
        public int elabAddress;
        public decimal height;
        public decimal width;
        public decimal length;
        public decimal weight;
        public int port;
        public int part;
        public int bigPart;
        public int goodsType;
        public int whType;
        public int whVoltype;
        public int volType;
        public int state;
        public int tranState;
        public int operater;
        public int elelayer;
        public int elecol;
        public int eleid1;
        /// <summary>
        /// String fields default to null, not empty.
        /// </summary>
        public string warehouseName;
        public int transLine;
        public int ABC;
        public string ownerCode;
    }
}
