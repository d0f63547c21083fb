/// <summary>
/// Byte-backed choice of role for Bluetooth play: None, Server or Client.
/// </summary>
public enum BluetoothMultiplayerMode : byte {
	None,
	Server,
	Client
}
