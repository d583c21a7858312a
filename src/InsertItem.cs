/*
 * Holds one name, set by the constructor and changeable later.
 */
namespace AlviVex
{
    public class InsertItem
    {
        public string mName { get; set; }

        public InsertItem(string name)
        {
            mName = name;
        }
    }
}
