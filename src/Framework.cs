/// <summary>
/// Shared ship-screen definitions: the wheel's segments and their panels, in child order.
/// </summary>
public static class Framework
{
	public enum SHIP_PANELS { TELEPORTER, INVENTORY, NETWORK, CUSTOMIZE }
}
