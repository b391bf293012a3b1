/*
 * Receives the decoded guild arena displace notification and returns without reading its data.
 */
namespace XMainClient
{
    class Process_PtcM2C_synguildarenadisplaceNew
    {
        public static void Process(PtcM2C_synguildarenadisplaceNew roPtc)
        {

        }

    }
}
