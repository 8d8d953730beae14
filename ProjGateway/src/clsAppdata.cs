/*
 * Holds one instance of every part of a gateway project in memory: project, product and protocol
 * information, the main process data block group, MAC and IP address data, configuration
 * parameters, and the BOOTP locator, protocol and two background block groups. Each part is
 * created with the object, so none of these fields starts null.
 */
namespace ProjGateway
{
	public class clsAppdata
	{
		public clsProjectInformation omProjectInfo = new clsProjectInformation();
		public clsProductInformation omProductInfo = new clsProductInformation();
		public clsProtocolInformation omProtocolInfo = new clsProtocolInformation();
		public clsMPBlockGroup omMPBlockGroup = new clsMPBlockGroup(clsMappings.MapBlockType.MainProcessDataBlock);
		public clsMacAddressInfo omMacAddInfo = new clsMacAddressInfo();
		public clsAllConfigParameters omAllConfigParameters = new clsAllConfigParameters();
		public clsAllConfigParameters.clsConfigParameters omConfigParameters = new clsAllConfigParameters.clsConfigParameters();


		//BOOTP
		public clsLocator omLocatorInfo = new clsLocator();
		/// <summary>
		/// The two background groups differ only in the block type and size passed in, which
		/// GetData writes into each group's header.
		/// </summary>
		public clsBPDBlockGroup omD1BPDBlockGroup = new clsBPDBlockGroup(clsMappings.MapBlockType.D1BackProcessDataBlock, clsMappings.MapBlockSize.D1BackProcessDataBlockSize);
		public clsBPDBlockGroup omD2BPDBlockGroup = new clsBPDBlockGroup(clsMappings.MapBlockType.D2BackProcessDataBlock, clsMappings.MapBlockSize.D2BackProcessDataBlockSize);
		public clsBOOTPProtocol omBootpProtocol = new clsBOOTPProtocol();
	}
}
