/*
 * Lets a type write itself to a SerializeOutputStream and rebuild itself from a
 * SerializeInputStream.
 */
using System;

namespace @global
{
    public interface Serializable
    {
        void writeTo(SerializeOutputStream buf);

        void readFrom(SerializeInputStream buf);
    }

}
