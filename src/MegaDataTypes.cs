namespace MegamanGB
{
    //140f is the header
    public class MegaBaseData
    {
        public byte Unknown1;
        public int BlockDataOffset;
        public int CollisionDataOffset;
        public int UnknownASMOffset;
        public int EventASMOffset;
        public int InitialXPos;
        public byte Unknown2;
        public int FirstRoomOffset;

        public MegaBaseData() { }
    }

    public class MegaObjectData
    {
        public byte Type;
        public byte X;
        public byte Y;
        public byte Var;
        public byte Unknown;
        public int VRAM;
        public MegaObjectData() { }
    }

    public class MegaRoomData
    {
        public byte RoomNo;
        public int UnknownASMOffset;
        public int MapDataOffset;
        public byte XOffsetOnExit;
        public byte Unknown1; // Least Significant Byte too (looping?)
        public int PrevRoomExitYLocation;
        public int PrevRoomExitWidth; //?maybe a byte too?
        public byte PrevRoomExitXLocation;
        public byte PrevRoomExitDirection; //Enum
        public int PrevRoomOffset;
        public int NextRoomExitYLocation;
        public int NextRoomExitWidth; //?maybe a byte too?
        public byte NextRoomExitXLocation;
        public byte NextRoomExitDirection; //Enum
        public int NextRoomOffset;
        public MegaRoomData() { }
    }

    //0a29 //n0x0021cdc
    public class MegaTilesetHeader
    {
        public byte TileAmount;
        /// <summary>
        /// Whole byte is stored; which bits select the sheet is not settled.
        /// </summary>
        public byte SheetTarget; // No documentation whether to use low 5 bits only or high 3 bits only, or both
        public int TileDataOffset; //0xcb84 0x34d8c
        public MegaTilesetHeader() { }
    }


    public class MegaObjectProperties
    {
        public byte SpriteCount;
        public sbyte XFromCenter;
        public sbyte YFromCenter;
        /// <summary>
        /// Top three bits are a multiplier and the low five bits the health value.
        /// </summary>
        public byte Health; // 3Byte Multiplier + 5Bit Health
        public byte DamageDone;
        public byte Flags; // 5-6 Bit-Flag, 0-3 ?
        public byte ColorCycling;
        public byte Padding;
        public MegaObjectProperties() { }
    }

    public class MegaWeaponProperties
    {
        public byte Unknown1;
        public byte MaxShots;
        public byte Flags1;
        public byte Strength;
        public int Unknown2; // Last 2 byte are usually 0x0000
        public int Unknown3;
        public byte Unknown4;
        /// <summary>
        /// Lowest bit set means the weapon keeps going while smashing.
        /// </summary>
        public byte Flags2; // LSB Set = Continuous While Smashing
        public int UnknownPtr1;
        public int UnknownPtr2;
        public byte Padding1;
        public byte Padding2;
        public MegaWeaponProperties() { }
    }
}
