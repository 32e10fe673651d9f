namespace FM42XXConfigurator.Protocol
{
    /// <summary>
    /// Common base of the request and response packets exchanged with the device.
    /// </summary>
    internal interface IPacket
    {
    }
}
