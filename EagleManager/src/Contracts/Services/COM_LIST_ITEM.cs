/*
 * Stores an id and the COMpub and COMpri strings. The constructor sets them, and nothing here
 * reads or exposes them afterwards.
 */
namespace EagleManager.Contracts.Services
{
    public class COM_LIST_ITEM
    {
        int id;
        string COMpub;
        string COMpri;

        public COM_LIST_ITEM(int id, string comPub, string comPri)
        {
            this.id = id;
            COMpub = comPub;
            COMpri = comPri;
        }
    }
}
