/*
 * Pairs a one-int request (ids 8210 and 8218) with a reply (ids 8210 and 8219). The reply carries
 * table items, a win amount, a hit line index, hit-line records, a LAMP_MULTIPLE_TYPE enum and
 * three more ints. It uses the same count-then-elements array layout as the start reply, writing
 * GameLampTableItem and GameLampHitLineValue entries through their own writeTo and rebuilding them
 * from fresh objects in readFrom. Both types check the two header ids after the leading int32 and
 * throw DeserializeException on a mismatch. clone copies arrays into new arrays that hold the same
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using global;

namespace packet
{
    public class GameLampStartWheelPacket : global.Serializable
    {
        public int mPcId;

        public GameLampStartWheelPacket()
        {
        }

        public GameLampStartWheelPacket(int mPcId_)
        {
            this.mPcId = mPcId_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            // 8218 is this request's own id and the reply uses 8219, so each readFrom rejects the
            // other's bytes.
            buf.writeInt32(8218);
            buf.writeInt32(this.mPcId);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            // Read and discarded so that the next two reads hit the header ids.
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8218 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            this.mPcId = buf.readInt32();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mPcId=");
            sb.Append(this.mPcId);
            sb.Append("; ");
            return sb.ToString();
        }


        public GameLampStartWheelPacket clone()
        {
            GameLampStartWheelPacket out_ = new GameLampStartWheelPacket();
            out_.mPcId = this.mPcId;
            return out_;
        }
    }

    public class GameLampStartWheelReplyPacket : global.Serializable
    {
        /// <summary>
        /// Both arrays start null under the parameterless constructor and must be set before
        /// writeTo or clone, which call Count() on them.
        /// </summary>
        public GameLampTableItem[] mLampItems;
        public int mWinMoney;
        public int mHitLineIndex;
        public GameLampHitLineValue[] mHitLineValues;
        public LAMP_MULTIPLE_TYPE mHitMultiple;
        public int mMultipleWinMoney;
        public int mRemainMoney;
        public int mRemainCount;

        public GameLampStartWheelReplyPacket()
        {
        }

        public GameLampStartWheelReplyPacket(GameLampTableItem[] mLampItems_, int mWinMoney_, int mHitLineIndex_, GameLampHitLineValue[] mHitLineValues_, LAMP_MULTIPLE_TYPE mHitMultiple_, int mMultipleWinMoney_, int mRemainMoney_, int mRemainCount_)
        {
            this.mLampItems = mLampItems_;
            this.mWinMoney = mWinMoney_;
            this.mHitLineIndex = mHitLineIndex_;
            this.mHitLineValues = mHitLineValues_;
            this.mHitMultiple = mHitMultiple_;
            this.mMultipleWinMoney = mMultipleWinMoney_;
            this.mRemainMoney = mRemainMoney_;
            this.mRemainCount = mRemainCount_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            buf.writeInt32(8219);
            // The body layout matches the start reply's up to the hit-line records; after them
            // come one var-int enum and three int32 values.
            buf.writeInt32(((int)(mLampItems.Count())));
            foreach (global::packet.GameLampTableItem v in mLampItems)
            {
                v.writeTo(buf);
            }

            buf.writeInt32(this.mWinMoney);
            buf.writeInt32(this.mHitLineIndex);
            buf.writeInt32(((int)(mHitLineValues.Count())));
            foreach (global::packet.GameLampHitLineValue v in mHitLineValues)
            {
                v.writeTo(buf);
            }

            // This is the only var-int field in this reply; readFrom reads it with readVarInt32 at
            // the same position.
            buf.writeVarInt32((int)this.mHitMultiple);
            buf.writeInt32(this.mMultipleWinMoney);
            buf.writeInt32(this.mRemainMoney);
            buf.writeInt32(this.mRemainCount);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8219 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            int __mlampItemsLength = buf.readInt32();
            // A negative count throws; a count of 0 reads no items and yields an empty array.
            if (__mlampItemsLength < 0)
            {
                throw new SerializeInputStream.DeserializeException();
            }

            List<GameLampTableItem> __lampItemsList = new List<GameLampTableItem>();
            int __i_mLampItems = -1;
            GameLampTableItem __mLampItems;
            // The pre-increment from -1 runs the body count times; for count 4 the indexes are 0
            // to 3.
            while (++__i_mLampItems < __mlampItemsLength)
            {
                __mLampItems = new GameLampTableItem();
                // Each item reads its own bytes from the shared stream, so the position after the
                // loop depends on every item reading exactly what it wrote.
                __mLampItems.readFrom(buf);
                __lampItemsList.Add(__mLampItems);
            }

            mLampItems = __lampItemsList.ToArray();

            // Read right after the last lamp item, in writeTo's order.
            this.mWinMoney = buf.readInt32();
            this.mHitLineIndex = buf.readInt32();
            int __mhitLineValuesLength = buf.readInt32();
            // The second array follows the same rule: a negative count throws and zero gives an
            // empty array.
            if (__mhitLineValuesLength < 0)
            {
                throw new SerializeInputStream.DeserializeException();
            }

            List<GameLampHitLineValue> __hitLineValuesList = new List<GameLampHitLineValue>();
            int __i_mHitLineValues = -1;
            while (++__i_mHitLineValues < __mhitLineValuesLength)
            {
                GameLampHitLineValue __mHitLineValues = new GameLampHitLineValue();
                __mHitLineValues.readFrom(buf);
                __hitLineValuesList.Add(__mHitLineValues);
            }

            mHitLineValues = __hitLineValuesList.ToArray();

            // Cast without range checking, so a number outside the enum's members is stored
            // unchanged.
            this.mHitMultiple = (LAMP_MULTIPLE_TYPE)buf.readVarInt32();
            this.mMultipleWinMoney = buf.readInt32();
            this.mRemainMoney = buf.readInt32();
            // This is the final field, and its position must match the last int32 that writeTo
            // writes before write_end.
            this.mRemainCount = buf.readInt32();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mLampItems=");
            // Array fields show as their type names in this text.
            sb.Append((object)this.mLampItems);
            sb.Append("; ");
            sb.Append("mWinMoney=");
            sb.Append(this.mWinMoney);
            sb.Append("; ");
            sb.Append("mHitLineIndex=");
            sb.Append(this.mHitLineIndex);
            sb.Append("; ");
            sb.Append("mHitLineValues=");
            sb.Append((object)this.mHitLineValues);
            sb.Append("; ");
            sb.Append("mHitMultiple=");
            sb.Append((object)this.mHitMultiple);
            sb.Append("; ");
            sb.Append("mMultipleWinMoney=");
            sb.Append(this.mMultipleWinMoney);
            sb.Append("; ");
            sb.Append("mRemainMoney=");
            sb.Append(this.mRemainMoney);
            sb.Append("; ");
            sb.Append("mRemainCount=");
            sb.Append(this.mRemainCount);
            sb.Append("; ");
            return sb.ToString();
        }


        public GameLampStartWheelReplyPacket clone()
        {
            GameLampStartWheelReplyPacket out_ = new GameLampStartWheelReplyPacket();
            // A fresh array whose slots are filled with the same elements, which are assigned, not
            // cloned.
            out_.mLampItems = new GameLampTableItem[mLampItems.Count()];
            for (int i = 0; i < mLampItems.Count(); ++i)
            {
                out_.mLampItems[i] = mLampItems[i];
            }

            out_.mWinMoney = this.mWinMoney;
            out_.mHitLineIndex = this.mHitLineIndex;
            out_.mHitLineValues = new GameLampHitLineValue[mHitLineValues.Count()];
            // The hit-line records are shared between the clone and the source, so a record edited
            // through one packet is seen through the other.
            for (int i = 0; i < mHitLineValues.Count(); ++i)
            {
                out_.mHitLineValues[i] = mHitLineValues[i];
            }

            out_.mHitMultiple = this.mHitMultiple;
            out_.mMultipleWinMoney = this.mMultipleWinMoney;
            out_.mRemainMoney = this.mRemainMoney;
            out_.mRemainCount = this.mRemainCount;
            return out_;
        }
    }
}
