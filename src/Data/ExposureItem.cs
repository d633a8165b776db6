/*
 * Base for exposure entries: each carries an Index, which ExposureImages uses as its sort key, and
 * each subclass reports its TaskCount.
 */
using System;

namespace AT.Workflow.Data
{
    public abstract class ExposureItem
    {
        private int index;
        public abstract int TaskCount { get; }

        protected ExposureItem() { }
        protected ExposureItem(int index) { this.index = index; }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }
    }
}
