/*
 * Estimates call quality toward a host from a series of pings. GetRScore sends the pings one after
 * another and derives the loss fraction, mean latency and jitter from the replies. It feeds these
 * into a delay and loss formula, where the codec's three Y values set how much loss costs.
 * CodecType holds one fixed instance per codec, and ToCodecType picks one by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;


namespace AudioURT.Network
{
    /// <summary>
    /// Instances exist only as the static fields below, since the constructor is private.
    /// </summary>
    class CodecType
    {
        private string m_name;
        private int m_packetInterval;
        private int m_Y1;
        private int m_Y2;
        private int m_Y3;

        private CodecType(string name, int packetInterval, int y1, int y2, int y3)
        {
            m_name = name;
            m_packetInterval = packetInterval;
            m_Y1 = y1;
            m_Y2 = y2;
            m_Y3 = y3;
        }

        public static CodecType G711 = new CodecType("G711", 10, 0, 30, 15);

        public static CodecType iLBC = new CodecType("iLBC", 30, 10, 35, 10);

        public static CodecType G729 = new CodecType("G.729", 20, 11, 40, 10);

        /// <summary>
        /// Declared after G729, so static initialization in text order gives it the filled instance
        /// rather than null.
        /// </summary>
        public static CodecType DEFAULT = G729;

        public static CodecType ToCodecType(String name)
        {
            // Any name other than the two checked gives G.729, including null and "G729" without
            // the dot.
            CodecType codec = CodecType.G729;
            if (name == G711.m_name)
                codec = CodecType.G711;
            else if (name == iLBC.m_name)
                codec = CodecType.iLBC;

            return codec;
        }

        public int PacketInterval
        {
            get { return m_packetInterval; }
        }

        public int Y1
        {
            get { return m_Y1; }
        }

        public int Y2
        {
            get { return m_Y2; }
        }

        public int Y3
        {
            get { return m_Y3; }
        }
    };

    class Network
    {
        /// <summary>
        /// Averages round-trip time over successful replies only, so 30 and 50 ms with one failure
        /// give 80 / 2 = 40. If every reply failed, or there are none, the result is 0.
        /// </summary>
        private static double GetAvgLatency(List<PingReply> pingReplies)
        {
            double avgLatency = 0;
            long latencySum = 0;
            long packetLossSum = 0;
            foreach (PingReply pingReply in pingReplies)
            {
                if (pingReply.Status == IPStatus.Success)
                {
                    latencySum += pingReply.RoundtripTime;
                }
                else
                {
                    packetLossSum += 1;
                }
            }
            if (pingReplies.Count > packetLossSum)
            {
                avgLatency = ((double)latencySum / (pingReplies.Count - packetLossSum));
            }
            else
            {
                avgLatency = 0;
            }

            return avgLatency;
        }

        /// <summary>
        /// Sums the absolute change between consecutive successful round trips, so 40, 50, 45 give
        /// 10 + 5 = 15. With three replies that is 15 / 2 = 7.5.
        /// </summary>
        private static double GetJitter(List<PingReply> pingReplies)
        {
            double jitter = 0;
            double lastRTT = 0;
            foreach (PingReply pingReply in pingReplies)
            {
                // A failed reply has no round trip, so it is left out.
                if (pingReply.Status != IPStatus.Success)
                    continue;
                // ignore the first value 
                if (lastRTT != 0)
                {
                    jitter += Math.Abs(pingReply.RoundtripTime - lastRTT);
                }
                lastRTT = pingReply.RoundtripTime;
            }

            // A single reply gives no change to measure, so the jitter is 0.
            if (pingReplies.Count > 1)
            {
                jitter = jitter / (pingReplies.Count - 1);
            }

            return jitter;
        }

        /// <summary>
        /// Returns the fraction of replies that failed, from 0 to 1, so 1 failure in 4 gives 0.25.
        /// An empty list divides 0 by 0, so the result is NaN.
        /// </summary>
        private static double GetPacketLossPerc(List<PingReply> pingReplies)
        {
            double packetLoss = 0;
            foreach (PingReply pingReply in pingReplies)
            {
                if (pingReply.Status == IPStatus.Success)
                {
                    packetLoss++;
                }
            }

            return 1 - (packetLoss / pingReplies.Count);
         }

        public static double GetRScore(string ip, CodecType codec, int nRetries)
        {
            // A null or empty address falls back to a fixed one. Any other text must be an IP
            // address literal, since IPAddress.Parse does not resolve host names.
            if (String.IsNullOrEmpty(ip))
                ip = "208.69.34.231";

            Ping pingSender = new Ping();
            List<PingReply> pingReplies = new List<PingReply>();
            using (pingSender)
            for (int index = 0; index < nRetries; index++)
            {
                PingReply pingReply = pingSender.Send(IPAddress.Parse(ip));
                pingReplies.Add(pingReply);
                Thread.Sleep(500);
            }

            double PacketLossPerc = GetPacketLossPerc(pingReplies);
            double latency = GetAvgLatency(pingReplies);
            double jitter = GetJitter(pingReplies);

            // Example: latency 40 and jitter 5 give d = 60 and Id = 93.2 - 1.5 = 91.7. A loss of
            // 0.1 then gives 91.45. The codec's impairment Y1 + Y2 * ln(1 + Y3 * loss) comes off
            // last: with no loss, 0 for G711 and 11 for G.729, so 91.7 becomes 80.7 with G.729.
            double d = latency + jitter * 2 + 10; // Jitter Buffer
            double Id = 0.0;
            if (d < 160)
            {
                double a = d / 40;
                Id = 93.2 - a;
            }
            else
            {
                // Past 160 the delay penalty grows four times as fast. Both branches give 89.2 at
                // d = 160, so the score has no jump there.
                Id = 93.2 - (d - 120) / 10;
            }
            // Loss is a fraction here, so this line takes off at most 2.5 points.
            Id -= PacketLossPerc * 2.5;
            Id -= codec.Y1 + codec.Y2 * Math.Log(1 + codec.Y3 * PacketLossPerc);
            return Id;
        }
    };
}
