/*
 * Round-trips each Serializable packet type that has a parameterless constructor. Fill gives every
 * public instance field a sample value by reflection, writeTo serializes it into a 4096-byte
 * buffer, and a fresh instance reads those bytes back with readFrom. The read must consume exactly
 * the written bytes, and AssertSame then compares both objects field by field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using global;
using Xunit;

public class PacketTests
{
    // Arrays that readFrom takes at a fixed size, with no count on the wire.
    private static readonly Dictionary<string, int> FixedSizes = new Dictionary<string, int> { { "m_appendWins", 5 }, { "m_bets", 4 }, { "m_wins", 10 }, { "m_cards", 9 }, { "mCards", 7 } };

    private static object Sample(Type t, string field, int depth)
    {
        if (t == typeof(int)) return 7;
        if (t == typeof(long)) return 9L;
        if (t == typeof(short)) return (short)3;
        if (t == typeof(double)) return 1.5;
        if (t == typeof(float)) return 2.5f;
        if (t == typeof(bool)) return true;
        if (t == typeof(string)) return "s";
        if (t.IsEnum) return Enum.GetValues(t).GetValue(Enum.GetValues(t).Length - 1);
        if (t.IsArray)
        {
            // readFrom takes the FixedSizes fields at a set count, so they must be written at that
            // size: mCards, for example, gets 7 elements and any array not listed gets 2.
            int n = FixedSizes.ContainsKey(field) ? FixedSizes[field] : 2;
            Array a = Array.CreateInstance(t.GetElementType(), n);
            for (int i = 0; i < n; i++) a.SetValue(Sample(t.GetElementType(), field, depth), i);
            return a;
        }
        // Any other type is taken as a nested object, built with its parameterless constructor and
        // filled the same way.
        return Fill(Activator.CreateInstance(t), depth + 1);
    }

    private static object Fill(object o, int depth)
    {
        foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            f.SetValue(o, Sample(f.FieldType, f.Name, depth));
        return o;
    }

    private static void AssertSame(object expected, object actual, string path)
    {
        if (expected is Array)
        {
            Array a = (Array)expected, b = (Array)actual;
            Assert.True(a.Length == b.Length, path);
            // The path grows as Packet.field[i], so a failure names the exact element.
            for (int i = 0; i < a.Length; i++) AssertSame(a.GetValue(i), b.GetValue(i), path + "[" + i + "]");
        }
        else if (expected is Serializable)
        {
            foreach (FieldInfo f in expected.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                AssertSame(f.GetValue(expected), f.GetValue(actual), path + "." + f.Name);
        }
        else Assert.True(Equals(expected, actual), path + ": " + expected + " read back as " + actual);
    }

    [Fact]
    public void EveryPacketReadsBackWhatItWrites()
    {
        Type[] packets = typeof(packet.KeepAlivePacket).Assembly.GetTypes()
            .Where(t => typeof(Serializable).IsAssignableFrom(t) && !t.IsInterface && t.GetConstructor(Type.EmptyTypes) != null).ToArray();
        // Guards the scan itself: a filter matching few or no types would otherwise let the test
        // pass without checking anything.
        Assert.True(packets.Length > 50);
        foreach (Type t in packets)
        {
            object written = Fill(Activator.CreateInstance(t), 0);
            byte[] buf = new byte[4096];
            SerializeOutputStream output = new SerializeOutputStream(buf);
            ((Serializable)written).writeTo(output);
            SerializeInputStream input = new SerializeInputStream(buf, 0, output.getOffset());
            object read = Activator.CreateInstance(t);
            try { ((Serializable)read).readFrom(input); }
            catch (Exception e) { throw new Exception(t.Name + " could not read back what it wrote", e); }
            // isFinish confirms readFrom stopped exactly at the offset writeTo reached.
            Assert.True(input.isFinish(), t.Name + " left bytes unread");
            AssertSame(written, read, t.Name);
        }
    }
}
