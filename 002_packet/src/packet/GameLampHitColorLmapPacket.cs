/*
 * Pairs a request carrying two ints, an id and a hit index, with a reply carrying an int array,
 * the hit index and a win amount. Each type frames its body with a zero int32, the shared id 8210
 * and its own id: 8224 for the request and 8225 for the reply. readFrom rejects any other id with
 * DeserializeException. The reply's array goes on the wire as a count followed by that many int32
 * values, and clone gives the copy its own array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using global;

namespace packet
{
    public class GameLampHitColorLmapPacket : global.Serializable
    {
        public int mPcId;
        public int mHitIndex;

        public GameLampHitColorLmapPacket()
        {
        }

        public GameLampHitColorLmapPacket(int mPcId_, int mHitIndex_)
        {
            this.mPcId = mPcId_;
            this.mHitIndex = mHitIndex_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            // 8224 differs from the reply's 8225, so reading one type's bytes with the other
            // type's readFrom fails on the second id.
            buf.writeInt32(8224);
            buf.writeInt32(this.mPcId);
            buf.writeInt32(this.mHitIndex);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            // Read only to advance past the leading slot that writeTo fills with 0.
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8224 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            this.mPcId = buf.readInt32();
            this.mHitIndex = buf.readInt32();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mPcId=");
            sb.Append(this.mPcId);
            sb.Append("; ");
            sb.Append("mHitIndex=");
            sb.Append(this.mHitIndex);
            sb.Append("; ");
            return sb.ToString();
        }


        public GameLampHitColorLmapPacket clone()
        {
            GameLampHitColorLmapPacket out_ = new GameLampHitColorLmapPacket();
            out_.mPcId = this.mPcId;
            out_.mHitIndex = this.mHitIndex;
            return out_;
        }
    }

    public class GameLampHitColorLmapReplyPacket : global.Serializable
    {
        /// <summary>
        /// This is null after the parameterless constructor. writeTo and clone both call Count() on
        /// it, so it must be set first.
        /// </summary>
        public int[] mLinghtMoneys;
        public int mHitIndex;
        public int mWinMoney;

        public GameLampHitColorLmapReplyPacket()
        {
        }

        public GameLampHitColorLmapReplyPacket(int[] mLinghtMoneys_, int mHitIndex_, int mWinMoney_)
        {
            this.mLinghtMoneys = mLinghtMoneys_;
            this.mHitIndex = mHitIndex_;
            this.mWinMoney = mWinMoney_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            buf.writeInt32(8225);
            // The count comes before the values, and the whole array must stay ahead of mHitIndex
            // and mWinMoney, which readFrom expects right after the last element.
            buf.writeInt32(((int)(mLinghtMoneys.Count())));
            foreach (int v in mLinghtMoneys)
            {
                buf.writeInt32(v);
            }

            buf.writeInt32(this.mHitIndex);
            buf.writeInt32(this.mWinMoney);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8225 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            int __mlinghtMoneysLength = buf.readInt32();
            // A negative count is rejected; a count of 0 leaves an empty array.
            if (__mlinghtMoneysLength < 0)
            {
                throw new SerializeInputStream.DeserializeException();
            }

            List<int> __linghtMoneysList = new List<int>();
            int __i_mLinghtMoneys = -1;
            int iv_mLinghtMoneys = 0;
            // Runs exactly count times because the index starts at -1 and is pre-incremented; for
            // example, count 2 reads two int32 values.
            while (++__i_mLinghtMoneys < __mlinghtMoneysLength)
            {
                iv_mLinghtMoneys = buf.readInt32();
                __linghtMoneysList.Add(iv_mLinghtMoneys);
            }

            mLinghtMoneys = __linghtMoneysList.ToArray();

            // Read only after the whole array has been consumed, matching writeTo's order.
            this.mHitIndex = buf.readInt32();
            this.mWinMoney = buf.readInt32();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mLinghtMoneys=");
            // Prints the array's type name, not its elements.
            sb.Append((object)this.mLinghtMoneys);
            sb.Append("; ");
            sb.Append("mHitIndex=");
            sb.Append(this.mHitIndex);
            sb.Append("; ");
            sb.Append("mWinMoney=");
            sb.Append(this.mWinMoney);
            sb.Append("; ");
            return sb.ToString();
        }


        public GameLampHitColorLmapReplyPacket clone()
        {
            GameLampHitColorLmapReplyPacket out_ = new GameLampHitColorLmapReplyPacket();
            // Copies element by element into a fresh array of equal length, so the clone and the
            // source do not share the array.
            out_.mLinghtMoneys = new int[mLinghtMoneys.Count()];
            for (int i = 0; i < mLinghtMoneys.Count(); ++i)
            {
                out_.mLinghtMoneys[i] = mLinghtMoneys[i];
            }

            out_.mHitIndex = this.mHitIndex;
            out_.mWinMoney = this.mWinMoney;
            return out_;
        }
    }
}
