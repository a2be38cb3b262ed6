using System.Collections.Generic;

namespace Spring.IAPHandling
{
    // The store SKUs, in IAPType order (Player maps a bought SKU back to its index).
    static class IAPIdentifiers
    {
        internal static List<string> IAPSKUList = new List<string>
        {
            "multiplier_t2",
            "multiplier_t4",
            "multiplier_t6",
            "offer_t10_nbp",
            "offer_t10_nbp2",
            "t2_timetravel",
            "t0_endlessboost"
        };
    }
}
