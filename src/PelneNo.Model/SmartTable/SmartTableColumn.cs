namespace PelneNo.Model.SmartTable
{
    public class SmartTableColumn
    {
        /**
         * The id of the board column
         */
        public int Id { get; set; }

        /**
         * The id of the board table that this column belongs to 
         */
        public int BoardId { get; set; }

        /**
         * The name of this column
         */
        public string Name { get; set; }

        /**
         * Settings specific for the type of column
         */
        public string Settings { get; set; }

        public string AttributeType { get; set; }

        /**
         * Defines the sort order of the columns in the table
         */
        public int SortOrder { get; set; }

        /**
         * Flag to see if this column is deleted
         */
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Id stays 0 and BoardId is kept. IsDeleted is forced to false, so copying a deleted
        /// column gives an active one.
        /// </summary>
        public SmartTableColumn Copy()
        {
            return new SmartTableColumn()
            {
                BoardId = BoardId,
                Name = Name,
                Settings = Settings,
                AttributeType = AttributeType,
                SortOrder = SortOrder,
                IsDeleted = false
            };
        }
    }

}
