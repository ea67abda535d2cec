/*
 * Defines a request that holds one int id and its reply, which adds a float array; both frame
 * their bodies with a zero int32 and the ids 8210 and 8226. Because the request and the reply use
 * the same id pair, the header check alone does not tell them apart. The reply's body continues
 * after the id with a count and that many floats. writeTo and readFrom must keep the same field
 * order, and clone copies the array into a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using global;

namespace packet
{
    public class GameLampGetBetState : global.Serializable
    {
        public int mPcId;

        public GameLampGetBetState()
        {
        }

        public GameLampGetBetState(int mPcId_)
        {
            this.mPcId = mPcId_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            buf.writeInt32(8226);
            buf.writeInt32(this.mPcId);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8226 != buf.readInt32())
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


        public GameLampGetBetState clone()
        {
            GameLampGetBetState out_ = new GameLampGetBetState();
            out_.mPcId = this.mPcId;
            return out_;
        }
    }

    public class GameLampGetBetStateReply : global.Serializable
    {
        public int mPcId;
        /// <summary>
        /// The parameterless constructor leaves this null. writeTo and clone call Count() on it,
        /// which throws ArgumentNullException until it is set.
        /// </summary>
        public float[] mAllBetStates;

        public GameLampGetBetStateReply()
        {
        }

        public GameLampGetBetStateReply(int mPcId_, float[] mAllBetStates_)
        {
            this.mPcId = mPcId_;
            this.mAllBetStates = mAllBetStates_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            buf.writeInt32(8226);
            buf.writeInt32(this.mPcId);
            // The count is written before the elements so readFrom knows how many floats follow.
            // An empty array writes 0 and no elements.
            buf.writeInt32(((int)(mAllBetStates.Count())));
            foreach (float v in mAllBetStates)
            {
                float _xv = (float)(v);
                buf.writefloat(_xv);
            }

            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8226 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            this.mPcId = buf.readInt32();
            int __mallBetStatesLength = buf.readInt32();
            // A negative count throws DeserializeException; a count of zero yields an empty array,
            // not null.
            if (__mallBetStatesLength < 0)
            {
                throw new SerializeInputStream.DeserializeException();
            }

            List<float> __allBetStatesList = new List<float>();
            int __i_mAllBetStates = -1;
            float iv_mAllBetStates = 0;
            // The pre-increment from -1 runs the body exactly count times: for count 3 the index
            // takes 0, 1 and 2, and the loop stops at 3.
            while (++__i_mAllBetStates < __mallBetStatesLength)
            {
                iv_mAllBetStates = buf.readfloat();
                __allBetStatesList.Add(iv_mAllBetStates);
            }

            // Replaces any previous array with a new one built from the list.
            mAllBetStates = __allBetStatesList.ToArray();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mPcId=");
            sb.Append(this.mPcId);
            sb.Append("; ");
            sb.Append("mAllBetStates=");
            // An array's ToString gives its type name, so the floats themselves do not appear in
            // the text.
            sb.Append((object)this.mAllBetStates);
            sb.Append("; ");
            return sb.ToString();
        }


        public GameLampGetBetStateReply clone()
        {
            GameLampGetBetStateReply out_ = new GameLampGetBetStateReply();
            out_.mPcId = this.mPcId;
            // A new array of the same length is filled element by element, so later edits to
            // either packet's array do not affect the other.
            out_.mAllBetStates = new float[mAllBetStates.Count()];
            for (int i = 0; i < mAllBetStates.Count(); ++i)
            {
                out_.mAllBetStates[i] = mAllBetStates[i];
            }

            return out_;
        }
    }
}
