/*
 * Delegate types for events that pass the sender together with a changed IP address or a changed
 * physical (MAC) address.
 */
using System.Net.NetworkInformation;

namespace RaldaNia.Helpers.IPAddress
{
    public delegate void IPAddressChangedEventHandler(object sender, global::System.Net.IPAddress ipAddress);

    public delegate void PhysicalAddressChangedEventHandler(object sender, PhysicalAddress physicalAddress);
}
