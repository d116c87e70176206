/// Generate By Tabtoy V2.8.21.1
/// Version: 0.0.0.0
// ReSharper disable All
using System;
using Game;
using Game.Model;
using Game.Enum;

namespace tabtoy
{
    public delegate void DeserializeHandler<T>( T ins, DataReader reader );

    /// <summary>
    /// 万能数据类型
    /// </summary>
    enum FieldType
    {
        /// <summary>
        /// Explicit numbers 0 to 9; None at 0 is the default of an unset field.
        /// </summary>
        None = 0,
        Int32 = 1,
        Int64 = 2,
        UInt32 = 3,
        UInt64 = 4,
        Float = 5,
        String = 6,
        Bool = 7,
        Enum = 8,
        Struct = 9,
    }
}
