/*
 * Bit flags for a friend relation; each member is one distinct bit, and none is zero.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Game.Model
{
    [Flags]
    public enum FriendState
    {
        Requesting = 0x01,
        BeRequested = 0x02,
        Friend = 0x04,
        Stranger = 0x08,
    }
}
