namespace DalreLor
{
	public enum AthenaProducts
	{
		OEM = 13,
		SchnittstelleERP = 8,
		SchnittstelleKALK = 7,
		Treppe = 6,
		Engeneering = 5,
		Blechbearbeitung = 4,
		NC = 3,
		Produktion = 2,
		Konstruktion = 1,
		Design = 0
	}

	public enum DtaType
	{
		kLibOlb = 11,
		kGen = 10,
		kAte = 9,
		kLib = 8,
		kEntity = 7,
		kList = 6,
		kDxr = 5,
		kXd = 4,
		kXr = 3,
		kDex = 2,
		kCfg = 1
	}

	public enum LineWeight
	{
		kLnWtByLwDefault = -3
	}

	public enum NormBit
	{
		NRM_EN = 64,
		NRM_ISO = 32,
		/// <summary>
		/// DIN is zero, meaning neither the EN nor the ISO bit is set. Test it by equality, since
		/// HasFlag of zero is always true.
		/// </summary>
		NRM_DIN = 0
	}

	public enum PropMode
	{
		kPropSpecific = 2,
		kPropInherit = 1,
		kPropSystem = 0,
		kPropUndefined = -1
	}

	public enum RegistryRoot
	{
		/// <summary>
		/// These are the Windows predefined HKEY handles 0x80000000 to 0x80000002, written as
		/// signed ints.
		/// </summary>
		kClassesRoot = -2147483648,
		kLocalMachine = -2147483646,
		kCurrentUser = -2147483647
	}

	public enum TxtBit
	{
		/// <summary>
		/// These are bit flags meant to be combined with OR and tested with AND.
		/// </summary>
		TXT_X6 = 268435456,
		TXT_X5 = 134217728,
		TXT_X4 = 67108864,
		TXT_X3 = 33554432,
		TXT_COAT = 4194304,
		TXT_SURFACE = 2097152,
		TXT_AREA = 1048576,
		TXT_TOOL = 524288,
		TXT_OFFER = 262144,
		TXT_JOBPART = 131072,
		TXT_BILINGUAL = 65536,
		TXT_LABEL = 32768,
		TXT_RADIUS = 16384,
		TXT_ORDER = 8192,
		TXT_SINGLE = 4096,
		/// <summary>
		/// TXT_SUFFIX and TXT_X2 share 2048, so a set bit cannot tell them apart.
		/// </summary>
		TXT_SUFFIX = 2048,
		TXT_X2 = 2048,
		/// <summary>
		/// TXT_PREFIX and TXT_X1 share 1024, with the same ambiguity.
		/// </summary>
		TXT_PREFIX = 1024,
		TXT_X1 = 1024,
		TXT_UNIT = 512,
		TXT_VARIANT = 256,
		TXT_STANDARD = 128,
		TXT_EN = 64,
		TXT_ISO = 32,
		TXT_THICKNESS = 16,
		TXT_LENGTH = 8,
		TXT_EXTENSION = 4,
		TXT_MAT = 2,
		TXT_NAME = 1,
		TXT_NONE = 0
	}

	public enum VertexIntFlag
	{
		/// <summary>
		/// 255 covers the whole low byte, including bits that have no name here.
		/// </summary>
		kAllFlags = 255,
		kNoEndOther = 4,
		kNoEndThis = 2,
		kNoTan = 1,
		kNone = 0
	}

	public enum lFormat
	{
		kFractional = 5,
		kArchitectural = 4,
		kEngineering = 3,
		kDecimal = 2,
		kScientific = 1,
		kUndefined = 0,
		kCurrent = -1
	}

	public enum lUnit
	{
		/// <summary>
		/// kUnitsMax equals kUnitsParsecs (20) and serves as the inclusive upper bound.
		/// </summary>
		kUnitsMax = 20,
		kUnitsParsecs = 20,
		kUnitsLightYears = 19,
		kUnitsAstronomical = 18,
		kUnitsGigameters = 17,
		kUnitsHectometers = 16,
		kUnitsDekameters = 15,
		kUnitsDecimeters = 14,
		kUnitsMicrons = 13,
		kUnitsNanometers = 12,
		kUnitsAngstroms = 11,
		kUnitsYards = 10,
		kUnitsMils = 9,
		kUnitsMicroinches = 8,
		kUnitsKilometers = 7,
		kUnitsMeters = 6,
		kUnitsCentimeters = 5,
		kUnitsMillimeters = 4,
		kUnitsMiles = 3,
		kUnitsFeet = 2,
		kUnitsInches = 1,
		kUnitsUndefined = 0,
		kUnitsCurrent = -1
	}
}
