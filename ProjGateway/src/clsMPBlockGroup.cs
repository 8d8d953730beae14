/*
 * Keeps an ordered list of main process data blocks and serialises it as one group: a three-byte
 * header, the block type and size set at construction, a one-byte block count, then each block's
 * binary data. Blocks can be removed or inserted at a position, either as a clone of the global
 * group's first cut/copy entry or as a blank block, after which btmBlockIndex values are rewritten
 * as 1-based positions.
 */
using ProjGateway;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ProjGateway
{
public class clsMPBlockGroup : clsBlockProperties
{
    /// <summary>
    /// List order is the write order in GetData.
    /// </summary>
    public BindingList<clsMainProcessDataBlock> almBlockCollection = new BindingList<clsMainProcessDataBlock>();
    /// <summary>
    /// AddBlock clones element 0 of this list on the global group, so that list must hold an entry
    /// first.
    /// </summary>
    public BindingList<clsMainProcessDataBlock> almCutCpoyBlockCollection = new BindingList<clsMainProcessDataBlock>();
    public clsMPBlockGroup(clsMappings.MapBlockType btvMapBlockType)
    {

        btamBlockGroupHeader = new byte[] {0x55, 0xAA, 0x55};
        btmBlockType = (byte)btvMapBlockType;
        btmBlockSize = (byte)clsMappings.MapBlockSize.MainProcessDataBlockSize;
    }

    public override byte btpBlockCount
    {
        get
        {
            return (byte)almBlockCollection.Count;
        }
    }

    public List<byte> BlockGroupData
    {
        get
        {
            List<byte> blockData = new List<byte>();
            for (int i = 0; i < almBlockCollection.Count; i++)
            {
                blockData.AddRange(almBlockCollection[i].BlockData);
            }
            return blockData;
        }
        // Each assignment appends one new block built from the value rather than replacing
        // existing blocks.
        set
        {
            clsMainProcessDataBlock mainProcessDataBlock = new clsMainProcessDataBlock(this);
            mainProcessDataBlock.BlockData = value;
            this.almBlockCollection.Add(mainProcessDataBlock);
        }
    }

    public List<byte> GetData()
    {
        List<byte> blockGroupList = new List<byte>();
        blockGroupList.AddRange(btamBlockGroupHeader);
        blockGroupList.Add(btmBlockType);
        blockGroupList.Add(btmBlockSize);
        blockGroupList.Add((byte)almBlockCollection.Count);
        for (int i = 0; i < almBlockCollection.Count; i++)
        {
            blockGroupList.AddRange(almBlockCollection[i].GetBinaryData());
        }
        return blockGroupList;
    }

    public bool RemoveBlock(byte btmIndex)
    {
        // Index must be below the current count, so an empty list or out-of-range index leaves the
        // list unchanged and returns false.
        if (this.almBlockCollection.Count > 0 && this.almBlockCollection.Count > btmIndex)
        {
            this.almBlockCollection.RemoveAt(btmIndex);
            // Only blocks after the removed one shift down; e.g. removing index 1 of four blocks
            // renumbers the two that followed from 3 and 4 to 2 and 3.
            for (byte i = btmIndex; i < this.almBlockCollection.Count; i++)
            {
                this.almBlockCollection[i].btmBlockIndex = Convert.ToByte(i + 1);
            }
            return true;
        }
        return false;
    }

    public bool AddBlock(byte btmIndex)
    {
        // As in RemoveBlock, a position equal to the count is rejected, so a block cannot be
        // appended after the last one.
        if (this.almBlockCollection.Count > 0 && this.almBlockCollection.Count > btmIndex)
        {
            clsMainProcessDataBlock mainBlockData=new clsMainProcessDataBlock(clsGlobalVariables.ogAppdata.omMPBlockGroup);
            mainBlockData = (clsMainProcessDataBlock)clsGlobalVariables.ogAppdata.omMPBlockGroup.almCutCpoyBlockCollection[0].Clone();
            this.almBlockCollection.Insert(btmIndex, mainBlockData);
            for (byte i = 0; i < this.almBlockCollection.Count; i++)
            {
                this.almBlockCollection[i].btmBlockIndex = Convert.ToByte(i + 1);
            }

            return true;
        }
        return false;
    }

    public bool InsertBlankBlock(byte btmIndex)
    {
        if (this.almBlockCollection.Count > 0 && this.almBlockCollection.Count > btmIndex)
        {
            clsMainProcessDataBlock mainBlockData = new clsMainProcessDataBlock(clsGlobalVariables.ogAppdata.omMPBlockGroup);
            this.almBlockCollection.Insert(btmIndex, mainBlockData);
            for (byte i = 0; i < this.almBlockCollection.Count; i++)
            {
                this.almBlockCollection[i].btmBlockIndex = Convert.ToByte(i + 1);
            }

            return true;
        }
        return false;
    }
}
}
