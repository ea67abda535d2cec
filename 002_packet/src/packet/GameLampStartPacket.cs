/*
 * Serializes a single-int request. writeTo emits a zero int32, the ids 8210 and 8214, then the id;
 * readFrom reads the same four values back and throws DeserializeException if either id differs.
 */
using System;
using System.Linq;
using global;

namespace packet
{
    public class GameLampStartPacket : global.Serializable
    {
        public int mPcId;

        public GameLampStartPacket()
        {
        }

        public GameLampStartPacket(int mPcId_)
        {
            this.mPcId = mPcId_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            buf.writeInt32(8214);
            buf.writeInt32(this.mPcId);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            // Read only to step past the slot that writeTo fills with 0, so the header ids line
            // up.
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8214 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            // Assigned only after both header checks pass.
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


        /// <summary>
        /// There is a single value field, so the copy shares no state.
        /// </summary>
        public GameLampStartPacket clone()
        {
            GameLampStartPacket out_ = new GameLampStartPacket();
            out_.mPcId = this.mPcId;
            return out_;
        }
    }
}
