/*
 * Points CoolStorage at the Access database AppData/data.mdb when constructed.
 */
using Vici.CoolStorage;

namespace MySpace.DAL
{
    public class DataAccess
    {
        public DataAccess()
        {
            CSConfig.SetDB(new CSDataProviderAccess(@"AppData/data.mdb"));
        }
    }
}
