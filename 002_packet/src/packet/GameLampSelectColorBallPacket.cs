/*
 * Defines a request made of an int id plus a LAMP_BALL_TYPE enum, and a reply made of that enum
 * plus an int count. Each is framed by a zero int32, the shared id 8210 and its own id: 8222 for
 * the request and 8223 for the reply. Enum fields go through the var-int write and read calls
 * while ints use fixed int32 calls, so changing a field's type needs the matching call on both
 * sides. readFrom throws DeserializeException on a header mismatch, and clone copies both value
 * fields.
 */
using System;
using System.Linq;
using global;

namespace packet
{
    public class GameLampSelectColorBallPacket : global.Serializable
    {
        public int mPcId;
        public LAMP_BALL_TYPE mColorBall;

        public GameLampSelectColorBallPacket()
        {
        }

        public GameLampSelectColorBallPacket(int mPcId_, LAMP_BALL_TYPE mColorBall_)
        {
            this.mPcId = mPcId_;
            this.mColorBall = mColorBall_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            buf.writeInt32(8222);
            buf.writeInt32(this.mPcId);
            // The enum is cast to int for writing; readFrom casts it back without checking that it
            // is a defined member.
            buf.writeVarInt32((int)this.mColorBall);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            // This check also fails on 8223, so a reply body fed to this readFrom throws instead
            // of being misread.
            if (8222 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            this.mPcId = buf.readInt32();
            this.mColorBall = (LAMP_BALL_TYPE)buf.readVarInt32();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mPcId=");
            sb.Append(this.mPcId);
            sb.Append("; ");
            sb.Append("mColorBall=");
            sb.Append((object)this.mColorBall);
            sb.Append("; ");
            return sb.ToString();
        }


        public GameLampSelectColorBallPacket clone()
        {
            GameLampSelectColorBallPacket out_ = new GameLampSelectColorBallPacket();
            out_.mPcId = this.mPcId;
            out_.mColorBall = this.mColorBall;
            return out_;
        }
    }

    public class GameLampSelectColorBallReplyPacket : global.Serializable
    {
        public LAMP_BALL_TYPE mColorBall;
        public int mLampCount;

        public GameLampSelectColorBallReplyPacket()
        {
        }

        public GameLampSelectColorBallReplyPacket(LAMP_BALL_TYPE mColorBall_, int mLampCount_)
        {
            this.mColorBall = mColorBall_;
            this.mLampCount = mLampCount_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0);
            buf.writeInt32(8210);
            buf.writeInt32(8223);
            // Unlike the request, this class writes the enum first, so the reply's order is enum
            // then count, and readFrom must read the enum first to mirror it.
            buf.writeVarInt32((int)this.mColorBall);
            buf.writeInt32(this.mLampCount);
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int __length = buf.readInt32();
            if (8210 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            if (8223 != buf.readInt32())
            {
                throw new SerializeInputStream.DeserializeException();
            }

            // Reads in writeTo's order: the var-int enum first, then the fixed int32 count.
            this.mColorBall = (LAMP_BALL_TYPE)buf.readVarInt32();
            this.mLampCount = buf.readInt32();
        }

        public string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("mColorBall=");
            // Appending the enum as an object prints its member name when the value is defined, or
            // the number otherwise.
            sb.Append((object)this.mColorBall);
            sb.Append("; ");
            sb.Append("mLampCount=");
            sb.Append(this.mLampCount);
            sb.Append("; ");
            return sb.ToString();
        }


        /// <summary>
        /// Both fields are values, so the copy is fully independent.
        /// </summary>
        public GameLampSelectColorBallReplyPacket clone()
        {
            GameLampSelectColorBallReplyPacket out_ = new GameLampSelectColorBallReplyPacket();
            out_.mColorBall = this.mColorBall;
            out_.mLampCount = this.mLampCount;
            return out_;
        }
    }
}
