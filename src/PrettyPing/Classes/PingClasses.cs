/*
 * Each method sends one synchronous echo request to the host through a new Ping and returns one
 * part of the reply as a string, or the PingException message if sending fails. Getting address,
 * status and time takes three separate pings, whose answers can differ. Only PingException is
 * caught, so other exceptions from Send reach the caller.
 */
using System;
using System.Net.NetworkInformation;

namespace PrettyPing.Classes
{
    class PingClasses
    {
        public static String pingAddress(String Host)
        {
            Ping pingSender = new Ping();
            try
            {
                PingReply reply = pingSender.Send(Host);
                return Convert.ToString(reply.Address);
            }
            catch (PingException err)
            {
                return err.Message;
            }
        }
        public static String pingResults(String Host)
        {
            Ping pingSender = new Ping();
            try
            {
                PingReply reply = pingSender.Send(Host);
                // The status enum becomes its name, for example "Success" or "TimedOut".
                return Convert.ToString(reply.Status);
            }
            catch (PingException err)
            {
                return err.Message;
            }
        }
        public static String pingTime(String Host) 
        {
            Ping pingSender = new Ping();
            try
            {
                PingReply reply = pingSender.Send(Host);
                // Round-trip time in milliseconds, formatted as a plain number such as "23".
                return Convert.ToString(reply.RoundtripTime);
            }
            catch (PingException err)
            {
                return err.Message;
            }
        }
        public static String pingUnKnown(String Host)
        {
            Ping pingSender = new Ping();
            try
            {
                PingReply reply = pingSender.Send(Host);
                // Converts the whole reply object through its ToString rather than reading any
                // single field.
                return Convert.ToString(reply);
            }
            catch (PingException err)
            {
                return err.Message;
            }
        }
    }
}
