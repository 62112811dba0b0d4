namespace EPiServer.Samples
{
    /// <summary>
    /// A simple class to store the count and total of a granted ratings for a page
    /// </summary>
    public class Rating
    {
        private int _total;
        private int _count;

        public int Average
        {
            // Integer division truncates, so a total of 14 over 3 ratings gives 4. A zero total
            // returns 0 without dividing.
            get { return (_total > 0) ? _total / _count : 0; }
        }

        public int Total
        {
            get { return _total; }
            private set { _total = value; }
        }

        public int Count
        {
            get { return _count; }
            private set { _count = value; }
        }

        public void Rate(int value)
        {
            Total += value;
            Count += 1;
        }
    }
}
