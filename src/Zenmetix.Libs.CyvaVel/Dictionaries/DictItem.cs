namespace Zenmetix.Libs.CyvaVel.Dictionaries
{
    /// <summary>
    /// One entry of a lookup table: its key and its text.
    /// </summary>
    public class DictItem
    {
        private readonly int key;
        private readonly string text;

        public DictItem(int key, string text)
        {
            this.key = key;
            this.text = text;
        }

        public int Key { get { return key; } }

        public string Text { get { return text; } }
    }
}
