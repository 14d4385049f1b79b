// Stand-in for the MROLEDBLib type library: the data-link helper, which the module only holds.
namespace MROLEDBLib
{
    public class DataLinkHelperClass
    {
    }
}
