/*
 * Defines integer-backed enumerations of codes for products, data types, units, formats, property
 * modes, registry roots and bit masks, with no logic and no references between them. TxtBit,
 * NormBit and VertexIntFlag use power-of-two values that combine with bitwise OR, though none has
 * the Flags attribute.
 */
namespace DalreLor
{
    using System.Runtime.CompilerServices;

    public enum AthenaProducts
    {
        Blechbearbeitung = 4,
        Design = 0,
        Engeneering = 5,
        Konstruktion = 1,
        NC = 3,
        OEM = 13,
        Produktion = 2,
        SchnittstelleERP = 8,
        SchnittstelleKALK = 7,
        Treppe = 6
    }

    /// <summary>
    /// No member has the value 0, so default(DtaType) holds a value with no name.
    /// </summary>
    public enum DtaType
    {
        kAte = 9,
        kCfg = 1,
        kDex = 2,
        kDxr = 5,
        kEntity = 7,
        kGen = 10,
        kLib = 8,
        kList = 6,
        kLibOlb = 11,
        kXd = 4,
        kXr = 3
    }

    public enum LineWeight
    {
        kLnWtByLwDefault = -3
    }

    public enum lFormat
    {
        kArchitectural = 4,
        kCurrent = -1,
        kDecimal = 2,
        kEngineering = 3,
        kFractional = 5,
        kScientific = 1,
        kUndefined = 0
    }

    /// <summary>
    /// Apart from kUnitsCurrent at -1, the values run without gaps from 0 to 20. kUnitsMax shares
    /// 20 with kUnitsParsecs, so ToString on that value may print either name.
    /// </summary>
    public enum lUnit
    {
        kUnitsAngstroms = 11,
        kUnitsAstronomical = 0x12,
        kUnitsCentimeters = 5,
        kUnitsCurrent = -1,
        kUnitsDecimeters = 14,
        kUnitsDekameters = 15,
        kUnitsFeet = 2,
        kUnitsGigameters = 0x11,
        kUnitsHectometers = 0x10,
        kUnitsInches = 1,
        kUnitsKilometers = 7,
        kUnitsLightYears = 0x13,
        kUnitsMax = 20,
        kUnitsMeters = 6,
        kUnitsMicroinches = 8,
        kUnitsMicrons = 13,
        kUnitsMiles = 3,
        kUnitsMillimeters = 4,
        kUnitsMils = 9,
        kUnitsNanometers = 12,
        kUnitsParsecs = 20,
        kUnitsUndefined = 0,
        kUnitsYards = 10
    }

    /// <summary>
    /// NRM_DIN is 0, so testing (value &amp; NRM_DIN) always gives zero; DIN shows only as neither
    /// the EN nor the ISO bit being set.
    /// </summary>
    public enum NormBit
    {
        NRM_DIN = 0,
        NRM_EN = 0x40,
        NRM_ISO = 0x20
    }

    public enum PropMode
    {
        kPropInherit = 1,
        kPropSpecific = 2,
        kPropSystem = 0,
        kPropUndefined = -1
    }

    public enum RegistryRoot
    {
        /// <summary>
        /// These are 0x80000000, 0x80000001 and 0x80000002 read as signed 32-bit integers, so
        /// kClassesRoot equals int.MinValue.
        /// </summary>
        kClassesRoot = -2147483648,
        kCurrentUser = -2147483647,
        kLocalMachine = -2147483646
    }

    public enum TxtBit
    {
        TXT_AREA = 0x100000,
        TXT_BILINGUAL = 0x10000,
        TXT_COAT = 0x400000,
        TXT_EN = 0x40,
        TXT_EXTENSION = 4,
        TXT_ISO = 0x20,
        TXT_JOBPART = 0x20000,
        TXT_LABEL = 0x8000,
        TXT_LENGTH = 8,
        TXT_MAT = 2,
        TXT_NAME = 1,
        TXT_NONE = 0,
        TXT_OFFER = 0x40000,
        TXT_ORDER = 0x2000,
        TXT_PREFIX = 0x400,
        TXT_RADIUS = 0x4000,
        TXT_SINGLE = 0x1000,
        TXT_STANDARD = 0x80,
        TXT_SUFFIX = 0x800,
        TXT_SURFACE = 0x200000,
        TXT_THICKNESS = 0x10,
        TXT_TOOL = 0x80000,
        TXT_UNIT = 0x200,
        TXT_VARIANT = 0x100,
        /// <summary>
        /// TXT_X1 and TXT_X2 reuse the bits of TXT_PREFIX and TXT_SUFFIX, so a mask cannot tell
        /// these pairs apart.
        /// </summary>
        TXT_X1 = 0x400,
        TXT_X2 = 0x800,
        TXT_X3 = 0x2000000,
        TXT_X4 = 0x4000000,
        TXT_X5 = 0x8000000,
        TXT_X6 = 0x10000000
    }

    public enum VertexIntFlag
    {
        /// <summary>
        /// kAllFlags sets all eight low bits, while the three defined flags together make only 7.
        /// </summary>
        kAllFlags = 0xff,
        kNone = 0,
        kNoEndOther = 4,
        kNoEndThis = 2,
        kNoTan = 1
    }
}
