namespace ZALRIREN.Framework.DataCenter
{
    /// <summary>
    /// The context a service call runs in; the caller hands it in.
    /// </summary>
    public interface IDataCenterContext
    {
    }
}
