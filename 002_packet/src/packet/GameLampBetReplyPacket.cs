/*
 * Moves one reply of eight fields to and from a serialize stream: seven int fields (a line index,
 * a total bet, the remaining money and four mJp amounts) plus the LAMP_TANKS_ENERGE enum. writeTo
 * emits a leading zero int32, the header ids 8210 and 8213, then each field in declaration order,
 * and ends with write_end. readFrom consumes the same sequence and throws DeserializeException
 * when either header id differs. toString gives a text view and clone a field-by-field copy.
 */
using System;
using System.Linq;
using global;

namespace packet
{
    public class GameLampBetReplyPacket : global.Serializable
    {
        public int mLineIndex;
        public int mTotalBetMoney;
        public int mRemainMoney;
        public int mJpMiniMoney;
        public int mJpMinorMoney;
        public int mJpMajor;
        public int mJpGrand;
        /// <summary>
        /// This is the only field sent through the var-int calls; every other field uses fixed
        /// int32 writes.
        /// </summary>
        public LAMP_TANKS_ENERGE mTanksEnerge;

        public GameLampBetReplyPacket()
        {
        }

        public GameLampBetReplyPacket(int mLineIndex_, int mTotalBetMoney_, int mRemainMoney_, int mJpMiniMoney_, int mJpMinorMoney_, int mJpMajor_, int mJpGrand_, LAMP_TANKS_ENERGE mTanksEnerge_)
        {
            this.mLineIndex = mLineIndex_;
            this.mTotalBetMoney = mTotalBetMoney_;
            this.mRemainMoney = mRemainMoney_;
            this.mJpMiniMoney = mJpMiniMoney_;
            this.mJpMinorMoney = mJpMinorMoney_;
            this.mJpMajor = mJpMajor_;
            this.mJpGrand = mJpGrand_;
            this.mTanksEnerge = mTanksEnerge_;
        }

        /// <summary>
        /// Fields go out in the exact order readFrom reads them. Adding, removing or reordering a
        /// field means changing both methods together, or every later value will be read from the
        /// wrong position.
        /// </summary>
        public void writeTo(SerializeOutputStream buf)
        {
            // The leading slot is written as 0, ahead of the two header ids; readFrom reads this
            // slot back before it checks them.
            buf.writeInt32(0);
            buf.writeInt32(8210);
            buf.writeInt32(8213);
            buf.writeInt32(this.mLineIndex);
            buf.writeInt32(this.mTotalBetMoney);
            buf.writeInt32(this.mRemainMoney);
            buf.writeInt32(this.mJpMiniMoney);
            buf.writeInt32(this.mJpMinorMoney);
            buf.writeInt32(this.mJpMajor);
            buf.writeInt32(this.mJpGrand);
            buf.writeVarInt32((int)this.mTanksEnerge);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            // This slot must be read so that the next two reads land on the header ids; its value
            // is not compared.
            int __length = buf.readInt32();
            // Both ids must match writeTo's 8210 and 8213. A mismatch throws before any field is
            // assigned, so the object keeps its earlier values.
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8213 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            this.mLineIndex = buf.readInt32();
            this.mTotalBetMoney = buf.readInt32();
            this.mRemainMoney = buf.readInt32();
            this.mJpMiniMoney = buf.readInt32();
            this.mJpMinorMoney = buf.readInt32();
            this.mJpMajor = buf.readInt32();
            this.mJpGrand = buf.readInt32();
            // The cast does not check the value against the enum's members, so any integer that is
            // read is stored as is.
            this.mTanksEnerge = (LAMP_TANKS_ENERGE)buf.readVarInt32();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mLineIndex=");
            sb.Append(this.mLineIndex);
            sb.Append("; ");
            sb.Append("mTotalBetMoney=");
            sb.Append(this.mTotalBetMoney);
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
            return sb.ToString();
        }


        /// <summary>
        /// Every field is a value type or an enum, so the copy shares nothing with the source.
        /// </summary>
        public GameLampBetReplyPacket clone()
        {
            GameLampBetReplyPacket out_ = new GameLampBetReplyPacket();
            out_.mLineIndex = this.mLineIndex;
            out_.mTotalBetMoney = this.mTotalBetMoney;
            out_.mRemainMoney = this.mRemainMoney;
            out_.mJpMiniMoney = this.mJpMiniMoney;
            out_.mJpMinorMoney = this.mJpMinorMoney;
            out_.mJpMajor = this.mJpMajor;
            out_.mJpGrand = this.mJpGrand;
            out_.mTanksEnerge = this.mTanksEnerge;
            return out_;
        }
    }
}
