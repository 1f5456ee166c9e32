/*
 * Holds one item for the lookup table tree, which prints it by its Name.
 */
namespace LookUpTable
{
    public class LookupTableItem
    {
        public string Name { get; set; }
    }
}
