/*
 * Defines a record of two shorts for one hit line, and a larger reply that embeds arrays of table
 * items and such records alongside win, jackpot, balance and tank fields. The reply's writeTo
 * frames the body with a zero int32 and the ids 8210 and 8215. It writes each array as an int32
 * count followed by each element's own writeTo, then the scalar and enum fields. readFrom walks
 * the same sequence, building each element by calling readFrom on a fresh object. The record has
 * no header, so it can only be read inside a parent that knows where it starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using global;

namespace packet
{
    /// <summary>
    /// Has no header: no leading int32, no ids and no write_end. Its bytes are just two int16
    /// values, and it relies on the enclosing packet's framing and count.
    /// </summary>
    public class GameLampHitLineValue : global.Serializable
    {
        public short mLineIndex;
        public short mHitTableItemValues;

        public GameLampHitLineValue()
        {
        }

        public GameLampHitLineValue(short mLineIndex_, short mHitTableItemValues_)
        {
            this.mLineIndex = mLineIndex_;
            this.mHitTableItemValues = mHitTableItemValues_;
        }

        /// <summary>
        /// Writes two int16 values in field order. readFrom must take them in the same order, since
        /// nothing on the wire marks which is which.
        /// </summary>
        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt16(this.mLineIndex);
            buf.writeInt16(this.mHitTableItemValues);
        }

        public void readFrom(SerializeInputStream buf)
        {
            this.mLineIndex = buf.readInt16();
            this.mHitTableItemValues = buf.readInt16();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mLineIndex=");
            sb.Append(this.mLineIndex);
            sb.Append("; ");
            sb.Append("mHitTableItemValues=");
            sb.Append(this.mHitTableItemValues);
            sb.Append("; ");
            return sb.ToString();
        }


        public GameLampHitLineValue clone()
        {
            GameLampHitLineValue out_ = new GameLampHitLineValue();
            out_.mLineIndex = this.mLineIndex;
            out_.mHitTableItemValues = this.mHitTableItemValues;
            return out_;
        }
    }


    public class GameLampStartReplyPacket : global.Serializable
    {
        /// <summary>
        /// Null until set. writeTo and clone call Count() on this array and on mHitLineValues, so
        /// both must be assigned before either call.
        /// </summary>
        public GameLampTableItem[] mLampItems;
        public int mWinMoney;
        public int mHitLineIndex;
        public GameLampHitLineValue[] mHitLineValues;
        public int mJpWinMoney;
        public LAMP_JP_TYPE mJpType;
        public int mRemainMoney;
        public int mJpMiniMoney;
        public int mJpMinorMoney;
        public int mJpMajor;
        public int mJpGrand;
        public LAMP_TANKS_ENERGE mTanksEnerge;
        public LAMP_TANK_SPIN mTankSpin;

        public GameLampStartReplyPacket()
        {
        }

        public GameLampStartReplyPacket(GameLampTableItem[] mLampItems_, int mWinMoney_, int mHitLineIndex_, GameLampHitLineValue[] mHitLineValues_, int mJpWinMoney_, LAMP_JP_TYPE mJpType_, int mRemainMoney_, int mJpMiniMoney_, int mJpMinorMoney_, int mJpMajor_, int mJpGrand_, LAMP_TANKS_ENERGE mTanksEnerge_, LAMP_TANK_SPIN mTankSpin_)
        {
            this.mLampItems = mLampItems_;
            this.mWinMoney = mWinMoney_;
            this.mHitLineIndex = mHitLineIndex_;
            this.mHitLineValues = mHitLineValues_;
            this.mJpWinMoney = mJpWinMoney_;
            this.mJpType = mJpType_;
            this.mRemainMoney = mRemainMoney_;
            this.mJpMiniMoney = mJpMiniMoney_;
            this.mJpMinorMoney = mJpMinorMoney_;
            this.mJpMajor = mJpMajor_;
            this.mJpGrand = mJpGrand_;
            this.mTanksEnerge = mTanksEnerge_;
            this.mTankSpin = mTankSpin_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            buf.writeInt32(8215);
            // Each array is preceded by its count, so readFrom knows how many element reads to
            // make before moving on to mWinMoney.
            buf.writeInt32(((int)(mLampItems.Count())));
            foreach (global::packet.GameLampTableItem v in mLampItems)
            {
                // Each element writes itself into the same stream with no separator, so the
                // element layout is fixed by GameLampTableItem's own writeTo.
                v.writeTo(buf);
            }

            // The scalars follow the first array directly, so any change to the items' encoded
            // size shifts every later field.
            buf.writeInt32(this.mWinMoney);
            buf.writeInt32(this.mHitLineIndex);
            buf.writeInt32(((int)(mHitLineValues.Count())));
            foreach (global::packet.GameLampHitLineValue v in mHitLineValues)
            {
                v.writeTo(buf);
            }

            buf.writeInt32(this.mJpWinMoney);
            // Enums use the var-int calls and int fields the fixed int32 calls; readFrom mirrors
            // each choice.
            buf.writeVarInt32((int)this.mJpType);
            buf.writeInt32(this.mRemainMoney);
            buf.writeInt32(this.mJpMiniMoney);
            buf.writeInt32(this.mJpMinorMoney);
            buf.writeInt32(this.mJpMajor);
            buf.writeInt32(this.mJpGrand);
            buf.writeVarInt32((int)this.mTanksEnerge);
            buf.writeVarInt32((int)this.mTankSpin);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            // Consumed to reach the header ids; its value is not checked.
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8215 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            int __mlampItemsLength = buf.readInt32();
            // A negative count throws before any element is read; a count of 0 produces an empty
            // array.
            if (__mlampItemsLength < 0)
            {
                throw new SerializeInputStream.DeserializeException();
            }

            List<GameLampTableItem> __lampItemsList = new List<GameLampTableItem>();
            int __i_mLampItems = -1;
            GameLampTableItem __mLampItems;
            // The pre-increment from -1 makes the body run exactly count times, and each pass
            // creates a new item, so the list entries are distinct objects.
            while (++__i_mLampItems < __mlampItemsLength)
            {
                __mLampItems = new GameLampTableItem();
                // An exception from an element's readFrom leaves mLampItems and every later field
                // holding its earlier value.
                __mLampItems.readFrom(buf);
                __lampItemsList.Add(__mLampItems);
            }

            mLampItems = __lampItemsList.ToArray();

            this.mWinMoney = buf.readInt32();
            this.mHitLineIndex = buf.readInt32();
            int __mhitLineValuesLength = buf.readInt32();
            if (__mhitLineValuesLength < 0)
            {
                throw new SerializeInputStream.DeserializeException();
            }

            List<GameLampHitLineValue> __hitLineValuesList = new List<GameLampHitLineValue>();
            int __i_mHitLineValues = -1;
            while (++__i_mHitLineValues < __mhitLineValuesLength)
            {
                // This variable is declared inside the loop, unlike the lamp-item variable above,
                // and each pass still gets a new object.
                GameLampHitLineValue __mHitLineValues = new GameLampHitLineValue();
                __mHitLineValues.readFrom(buf);
                __hitLineValuesList.Add(__mHitLineValues);
            }

            mHitLineValues = __hitLineValuesList.ToArray();

            this.mJpWinMoney = buf.readInt32();
            // The var-int value is cast straight to the enum, so unknown numbers are kept as they
            // are.
            this.mJpType = (LAMP_JP_TYPE)buf.readVarInt32();
            this.mRemainMoney = buf.readInt32();
            this.mJpMiniMoney = buf.readInt32();
            this.mJpMinorMoney = buf.readInt32();
            this.mJpMajor = buf.readInt32();
            this.mJpGrand = buf.readInt32();
            this.mTanksEnerge = (LAMP_TANKS_ENERGE)buf.readVarInt32();
            // This is the last read, and it must stay last to mirror writeTo's final var-int.
            this.mTankSpin = (LAMP_TANK_SPIN)buf.readVarInt32();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mLampItems=");
            // Arrays print as their type names, not their contents.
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
            sb.Append("mJpWinMoney=");
            sb.Append(this.mJpWinMoney);
            sb.Append("; ");
            sb.Append("mJpType=");
            sb.Append((object)this.mJpType);
            sb.Append("; ");
            sb.Append("mRemainMoney=");
            sb.Append(this.mRemainMoney);
            sb.Append("; ");
            sb.Append("mJpMiniMoney=");
            sb.Append(this.mJpMiniMoney);
            sb.Append("; ");
            sb.Append("mJpMinorMoney=");
            sb.Append(this.mJpMinorMoney);
            sb.Append("; ");
            sb.Append("mJpMajor=");
            sb.Append(this.mJpMajor);
            sb.Append("; ");
            sb.Append("mJpGrand=");
            sb.Append(this.mJpGrand);
            sb.Append("; ");
            sb.Append("mTanksEnerge=");
            sb.Append((object)this.mTanksEnerge);
            sb.Append("; ");
            sb.Append("mTankSpin=");
            sb.Append((object)this.mTankSpin);
            sb.Append("; ");
            return sb.ToString();
        }


        public GameLampStartReplyPacket clone()
        {
            GameLampStartReplyPacket out_ = new GameLampStartReplyPacket();
            // This is a new array, so replacing slots in the clone leaves the source's array
            // alone. The elements themselves are assigned, not cloned.
            out_.mLampItems = new GameLampTableItem[mLampItems.Count()];
            for (int i = 0; i < mLampItems.Count(); ++i)
            {
                out_.mLampItems[i] = mLampItems[i];
            }

            out_.mWinMoney = this.mWinMoney;
            out_.mHitLineIndex = this.mHitLineIndex;
            // GameLampHitLineValue is a class, so both packets' arrays point to the same record
            // objects; editing a record through the clone changes it in the source too.
            out_.mHitLineValues = new GameLampHitLineValue[mHitLineValues.Count()];
            for (int i = 0; i < mHitLineValues.Count(); ++i)
            {
                out_.mHitLineValues[i] = mHitLineValues[i];
            }

            out_.mJpWinMoney = this.mJpWinMoney;
            out_.mJpType = this.mJpType;
            out_.mRemainMoney = this.mRemainMoney;
            out_.mJpMiniMoney = this.mJpMiniMoney;
            out_.mJpMinorMoney = this.mJpMinorMoney;
            out_.mJpMajor = this.mJpMajor;
            out_.mJpGrand = this.mJpGrand;
            out_.mTanksEnerge = this.mTanksEnerge;
            out_.mTankSpin = this.mTankSpin;
            return out_;
        }
    }
}
