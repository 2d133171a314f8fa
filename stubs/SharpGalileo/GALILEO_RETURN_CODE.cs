// Stand-in for the robot maker's SDK, which is not to be had: the codes GalileoSDK returns.
namespace SharpGalileo
{
    public enum GALILEO_RETURN_CODE
    {
        OK,
        ALREADY_CONNECTED,
        /// <summary>
        /// No robot with that ID is online.
        /// </summary>
        NOT_FOUND,
        NOT_CONNECTED
    }
}
