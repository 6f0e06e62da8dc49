/*
 * An empty request and a response holding one int Value.
 */
namespace SharedWeb
{
    public class ReqGetSvnRevision
    {
    }

    public class ResGetSvnRevision
    {
        public int Value;
    }
}
