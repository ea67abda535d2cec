/*
 * Carries a transfer of an amount between two ids, serialized as five 32-bit integers: a leading
 * zero word, a fixed type code, then the source id, the target id and the amount. readFrom must
 * consume the fields in the same order writeTo emits them, and it rejects a stream whose second
 * word differs from the type code.
 */
using System;
using System.Linq;
using System.Text;
using @global;

namespace packet
{
    public class TransferPlayerCreaditPacket : Serializable
    {
        public int mFromPcId;

        public int mToPcId;

        public int mTransferCreadit;

        public TransferPlayerCreaditPacket() { }
        public TransferPlayerCreaditPacket(int mFromPcId_, int mToPcId_, int mTransferCreadit_) { mFromPcId = mFromPcId_; mToPcId = mToPcId_; mTransferCreadit = mTransferCreadit_; }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);

            // readFrom checks for this same constant, so changing it in only one place makes every
            // read throw.
            buf.writeInt32(0x0000800E);
            buf.writeInt32(this.mFromPcId);
            buf.writeInt32(this.mToPcId);
            buf.writeInt32(this.mTransferCreadit);
            buf.write_end();
        }
        public void readFrom(SerializeInputStream buf)
        {
            // Skips the leading word written by writeTo, whatever bridator value.
            buf.readInt32();

            // Throwing here leaves all three fields unchanged, because they are assigned only
            // after this check passes.
            if (0x0000800E != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }
            this.mFromPcId = buf.readInt32();
            this.mToPcId = buf.readInt32();
            this.mTransferCreadit = buf.readInt32();
        }

        /// <summary>
        /// For ids 1 and 2 and amount 50 this yields "mFromPcId=1; mToPcId=2; mTransferCreadit=50;
        /// ", with a trailing separator.
        /// </summary>
        public string toString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("mFromPcId=");
            str.Append(mFromPcId);
            str.Append("; ");

            str.Append("mToPcId=");
            str.Append(mToPcId);
            str.Append("; ");

            str.Append("mTransferCreadit=");
            str.Append(mTransferCreadit);
            str.Append("; ");


            return str.ToString();
        }


        /// <summary>
        /// All fields are ints, so the copy shares no state with the original.
        /// </summary>
        public TransferPlayerCreaditPacket clone()
        {
            TransferPlayerCreaditPacket o = new TransferPlayerCreaditPacket();
            o.mFromPcId = this.mFromPcId;
            o.mToPcId = this.mToPcId;
            o.mTransferCreadit = this.mTransferCreadit;
            return o;
        }

    }
}
