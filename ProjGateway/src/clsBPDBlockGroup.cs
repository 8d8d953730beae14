/*
 * Gathers background process data blocks into one group and turns them into bytes. GetData emits a
 * fixed three-byte header, the block type and size given to the constructor, the block count, then
 * each block's binary data in list order. BlockGroupData instead concatenates only the blocks'
 * BlockData, and when it is assigned it appends a new block.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace ProjGateway
{
	//Background Process Data Block Group Class
	public class clsBPDBlockGroup : clsBlockProperties
	{


		//object of the class clsBackgroundProcessDataBlock is added into the binding list
		public BindingList<clsBackgroundProcessDataBlock> almBPDBlockCollection = new BindingList<clsBackgroundProcessDataBlock>();

		public clsBPDBlockGroup(clsMappings.MapBlockType btvMapBlockType, clsMappings.MapBlockSize btvMapBlockSize)
		{
			btamBlockGroupHeader = new byte[] {
				0x55,
				0xAA,
				0x55
			};
			btmBlockType = (byte)btvMapBlockType;
			btmBlockSize = (byte)btvMapBlockSize;
		}

		public override byte btpBlockCount
		{
			get
			{
				// Cast to byte, so a count above 255 wraps; for example, 256 blocks report 0.
				return (byte)almBPDBlockCollection.Count;
			}
		}


		//Background Process Data Block Group data property
		public List<byte> BlockGroupData
		{
			get
			{

				List<byte> lmAllBlockListData = new List<byte>();

				for (int intGroupCounter = 0; intGroupCounter < almBPDBlockCollection.Count; intGroupCounter++)
				{
					lmAllBlockListData.AddRange(almBPDBlockCollection[intGroupCounter].BlockData);
				}
				return lmAllBlockListData;
			}
			set
			{
				// Each assignment adds a block built from the value and constructed with this
				// group, rather than replacing existing blocks.
				clsBackgroundProcessDataBlock objmBPDBlkObj = new clsBackgroundProcessDataBlock(this);
				objmBPDBlkObj.BlockData = value;
				almBPDBlockCollection.Add(objmBPDBlkObj);
			}
		}

		public List<byte> GetData()
		{
			List<byte> lmList = new List<byte>();

			lmList.AddRange(btamBlockGroupHeader);
			lmList.Add(btmBlockType);
			lmList.Add(btmBlockSize);
			// Example: two blocks give the 3 header bytes, type, size and a count byte of 2,
			// followed by both blocks' data.
			lmList.Add((byte)almBPDBlockCollection.Count);
			for (int i = 0; i < almBPDBlockCollection.Count; i++)
			{
				lmList.AddRange(almBPDBlockCollection[i].GetBinaryData());
			}
			return lmList;
		}
	}
}
