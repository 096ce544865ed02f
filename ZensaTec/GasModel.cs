/*
 * Defines three code lists with display texts: measurement units, a second unit list tied to the
 * first by value, and gas or quantity names. EnumGasUnitVedio takes most of its values from
 * EnumGasUnit by cast, so changing an EnumGasUnit value moves the matching member with it; Lx is
 * the one member set by hand. Unit texts are language-free except for none at 32, and gas texts
 * are language-free except for None at 0. None of the three lists shares its codes with the
 * others, so a number means nothing without its enum.
 */
namespace ZensaTec
{
    /// <summary>
    /// 气体单位
    /// </summary>
    public enum EnumGasUnit
    {
        /// <summary>
        /// Units 0–25 are numbered without gaps; after uSv the list jumps to none at 32, leaving
        /// 26–31 free.
        /// </summary>
        [LocalizedDescription("PPM")]
        PPM = 0,
        [LocalizedDescription("%VOL")]
        VOL = 1,
        [LocalizedDescription("%LEL")]
        LEL = 2,
        [LocalizedDescription("PPHM")]
        PPHM = 3,
        [LocalizedDescription("mg/m³")]
        Mgm3 = 4,
        [LocalizedDescription("PPB")]
        PPB = 5,
        [LocalizedDescription("Mg/L")]
        MgL = 6,
        [LocalizedDescription("g/m³")]
        gm3 = 7,
        /// <summary>
        /// TemC (8) through Kpa (10) are temperature, humidity and pressure units rather than
        /// concentrations, shown as °C, %RH and Kpa.
        /// </summary>
        [LocalizedDescription("°C")]
        TemC = 8,
        [LocalizedDescription("%RH")]
        RH = 9,
        [LocalizedDescription("Kpa")]
        Kpa = 10,
        /// <summary>
        /// 标准立方体时间
        /// </summary>
        [LocalizedDescription("Nm³/h")]
        Nm3h = 11,
        [LocalizedDescription("ug/m³")]
        ugm3 = 12,
        /// <summary>
        /// None (13) and none (32, below) are two members whose names differ only in case; C# keeps
        /// them apart and their codes differ, so read them by value.
        /// </summary>
        [LocalizedDescription("none")]
        None = 13,

        [LocalizedDescription("umol/mol")]
        Umol = 14,
        [LocalizedDescription("Lux")]
        lux = 15,

        [LocalizedDescription("m")]
        M = 16,
        [LocalizedDescription("bar")]
        Bar = 17,
        /// <summary>
        /// 风速单位
        /// </summary>
        [LocalizedDescription("m/s")]
        Ms = 18,
        [LocalizedDescription("°")]
        Angle = 19,
        [LocalizedDescription("mL/min")]
        Mlmin = 20,
        [LocalizedDescription("Pa")]
        Pa = 21,
        [LocalizedDescription("mm")]
        MM = 22,
        [LocalizedDescription("dB")]
        dB = 23,
        [LocalizedDescription("Hz")]
        Hz = 24,
        [LocalizedDescription("μSv")]
        uSv = 25,
        /// <summary>
        /// This is the only unit with per-language texts, CHS and en, and it has no language-free
        /// one.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "无")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "none")]
        none = 32,

    }


    /// <summary>
    /// 气体单位
    /// </summary>
    public enum EnumGasUnitVedio
    {
        /// <summary>
        /// Each cast copies the EnumGasUnit number, so a unit code moves between the two enums
        /// unchanged: (EnumGasUnitVedio)(int)EnumGasUnit.Kpa is Kpa, both 10.
        /// </summary>
        [LocalizedDescription("PPM")]
        PPM = (int)EnumGasUnit.PPM,
        [LocalizedDescription("%VOL")]
        VOL = (int)EnumGasUnit.VOL,
        [LocalizedDescription("%LEL")]
        LEL = (int)EnumGasUnit.LEL,
        [LocalizedDescription("PPHM")]
        PPHM = (int)EnumGasUnit.PPHM,
        /// <summary>
        /// This text is Mg/m3 where EnumGasUnit shows mg/m³, so code 4 reads differently depending
        /// on the enum; gm3 and ugm3 differ in the same way.
        /// </summary>
        [LocalizedDescription("Mg/m3")]
        Mgm3 = (int)EnumGasUnit.Mgm3,
        [LocalizedDescription("PPB")]
        PPB = (int)EnumGasUnit.PPB,
        [LocalizedDescription("Mg/L")]
        MgL = (int)EnumGasUnit.MgL,
        [LocalizedDescription("g/m3")]
        gm3 = (int)EnumGasUnit.gm3,
        [LocalizedDescription("°C")]
        TemC = (int)EnumGasUnit.TemC,
        [LocalizedDescription("%RH")]
        RH = (int)EnumGasUnit.RH,
        [LocalizedDescription("Kpa")]
        Kpa = (int)EnumGasUnit.Kpa,

        /// <summary>
        /// Lx is set to 11 by hand, the code EnumGasUnit gives Nm3h, so code 11 is Nm3h in one enum
        /// and Lx in the other; EnumGasUnit's own lux is 15.
        /// </summary>
        [LocalizedDescription("Lx")]
        Lx = 11,
        /// <summary>
        /// ugm3 resolves to 12; no member here has 13 or above, so casting EnumGasUnit.None (13)
        /// into this enum gives an unnamed value.
        /// </summary>
        [LocalizedDescription("ug/m3")]
        ugm3 = (int)EnumGasUnit.ugm3,
    }

    /// <summary>
    /// 气体名称编号
    /// </summary>
    public enum EnumGasName
    {
        /// <summary>
        /// 气体名称:无;分子量:无;<br/>
        /// ppm--无;v/v%--无;L/m3%--无; <br/>
        /// 特征浓度阈值A:无;特征浓度阈值B无;<br/>
        /// 基于LEL/LFL能量值--无;爆炸上限UEL无;<br/>
        /// 短时间OSHA PEL无;气体精度--无; <br/>
        /// 基于IDLH最大浓度无;STEL无;<br/>
        /// 法定岗位暴露极限PEL:无;<br/>
        /// 最大浓度无;报警常开timeMs无;<br/>
        /// 小数位显示--无；
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "无")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "none")]
        None = 0,
        /// <summary>
        /// Codes 1–102 run without gaps, each with a single language-free text that is the formula
        /// or short name; only None at 0 has per-language texts.
        /// </summary>
        [LocalizedDescription("CO")]
        CO = 1,
        [LocalizedDescription("CO2")]
        CO2 = 2,
        [LocalizedDescription("O2")]
        O2 = 3,
        [LocalizedDescription("O3")]
        O3 = 4,
        [LocalizedDescription("Ex")]
        Ex = 5,
        [LocalizedDescription("H2S")]
        H2S = 6,
        [LocalizedDescription("SO2")]
        SO2 = 7,
        [LocalizedDescription("NH3")]
        NH3 = 8,
        [LocalizedDescription("CL2")]
        CL2 = 9,
        [LocalizedDescription("H2")]
        H2 = 10,
        [LocalizedDescription("CH2O")]
        CH2O = 11,

        [LocalizedDescription("ETO")]
        ETO = 12,
        [LocalizedDescription("HCL")]
        HCL = 13,
        [LocalizedDescription("PH3")]
        PH3 = 14,
        [LocalizedDescription("HBr")]
        HBr = 15,
        [LocalizedDescription("HCN")]
        HCN = 16,
        [LocalizedDescription("AsH3")]
        AsH3 = 17,
        [LocalizedDescription("HF")]
        HF = 18,
        [LocalizedDescription("Br2")]
        Br2 = 19,
        [LocalizedDescription("NO")]
        NO = 20,
        [LocalizedDescription("NO2")]
        NO2 = 21,
        [LocalizedDescription("NOX")]
        NOX = 22,
        [LocalizedDescription("CLO2")]
        CLO2 = 23,
        [LocalizedDescription("SiH4")]
        SiH4 = 24,
        [LocalizedDescription("CS2")]
        CS2 = 25,
        [LocalizedDescription("F2")]
        F2 = 26,
        [LocalizedDescription("B2H6")]
        B2H6 = 27,
        [LocalizedDescription("GeH4")]
        GeH4 = 28,
        [LocalizedDescription("N2")]
        N2 = 29,
        [LocalizedDescription("THT")]
        THT = 30,
        [LocalizedDescription("C2H2")]
        C2H2 = 31,
        [LocalizedDescription("C2H4")]
        C2H4 = 32,
        [LocalizedDescription("CH4")]
        CH4 = 33,
        [LocalizedDescription("C6H6")]
        C6H6 = 34,
        [LocalizedDescription("PID")]
        PID = 35,
        [LocalizedDescription("N2O")]
        N2O = 36,
        [LocalizedDescription("H2O2")]
        H2O2 = 37,
        [LocalizedDescription("NF3")]
        NF3 = 38,
        [LocalizedDescription("COCL2")]
        COCL2 = 39,
        [LocalizedDescription("CH3Br")]
        CH3Br = 40,
        [LocalizedDescription("SO2F2")]
        SO2F2 = 41,
        [LocalizedDescription("He")]
        He = 42,
        [LocalizedDescription("Ar")]
        Ar = 43,
        [LocalizedDescription("C7H8")]
        C7H8 = 44,
        [LocalizedDescription("C8H10")]
        C8H10 = 45,
        [LocalizedDescription("VOC")]
        VOC = 46,
        [LocalizedDescription("TVOC")]
        TVOC = 47,
        [LocalizedDescription("I2")]
        I2 = 48,
        [LocalizedDescription("N2H4")]
        N2H4 = 49,
        [LocalizedDescription("SF6")]
        SF6 = 50,
        [LocalizedDescription("LPG")]
        LPG = 51,
        [LocalizedDescription("LNG")]
        LNG = 52,
        [LocalizedDescription("MEK")]
        MEK = 53,
        [LocalizedDescription("CH4O")]
        CH4O = 54,
        [LocalizedDescription("C2H6O")]
        C2H6O = 55,
        [LocalizedDescription("Xe")]
        Xe = 56,
        [LocalizedDescription("MDK")]
        MDK = 57,
        [LocalizedDescription("C3H3N")]
        C3H3N = 58,
        [LocalizedDescription("C2H3CL")]
        C2H3CL = 59,
        [LocalizedDescription("C2HCL3")]
        C2HCL3 = 60,
        [LocalizedDescription("C2CL4")]
        C2CL4 = 61,
        [LocalizedDescription("CH3CL")]
        CH3CL = 62,
        [LocalizedDescription("CH2CL2")]
        CH2CL2 = 63,
        [LocalizedDescription("CHCL3")]
        CHCL3 = 64,
        [LocalizedDescription("C8H8")]
        C8H8 = 65,
        [LocalizedDescription("THF")]
        THF = 66,
        [LocalizedDescription("C3H8")]
        C3H8 = 67,
        [LocalizedDescription("C2H6")]
        C2H6 = 68,
        [LocalizedDescription("CH5N")]
        CH5N = 69,
        [LocalizedDescription("C4H10")]
        C4H10 = 70,
        [LocalizedDescription("C3H6")]
        C3H6 = 71,
        /// <summary>
        /// H, T, P, Q and PH show their own names as text.
        /// </summary>
        [LocalizedDescription("H")]
        H = 72,
        [LocalizedDescription("T")]
        T = 73,
        [LocalizedDescription("P")]
        P = 74,
        [LocalizedDescription("Q")]
        Q = 75,
        [LocalizedDescription("PH")]
        PH = 76,
        /// <summary>
        /// Names and texts don't match by number here: PM100 (78) shows PM10 and PM10 (79) shows
        /// PM1.0, so match these by code or text, not by name.
        /// </summary>
        [LocalizedDescription("PM2.5")]
        PM25 = 77,
        [LocalizedDescription("PM10")]
        PM100 = 78,
        [LocalizedDescription("PM1.0")]
        PM10 = 79,

        [LocalizedDescription("FLUE")]
        FLUE = 80,
        [LocalizedDescription("FLOW")]
        FLOW = 81,
        [LocalizedDescription("C3H9N")]
        C3H9N = 82,
        [LocalizedDescription("CH4S")]
        CH4S = 83,
        [LocalizedDescription("C2H6S")]
        C2H6S = 84,
        [LocalizedDescription("C2H6S2")]
        C2H6S2 = 85,
        [LocalizedDescription("OU")]
        OU = 86,
        /// <summary>
        /// GAS1–GAS5 (87–91) are numbered names whose text is the name itself, with no formula.
        /// </summary>
        [LocalizedDescription("GAS1")]
        GAS1 = 87,
        [LocalizedDescription("GAS2")]
        GAS2 = 88,
        [LocalizedDescription("GAS3")]
        GAS3 = 89,
        [LocalizedDescription("GAS4")]
        GAS4 = 90,
        [LocalizedDescription("GAS5")]
        GAS5 = 91,
        [LocalizedDescription("WindS")]
        WindS = 92,

        [LocalizedDescription("WindD")]
        WindD =93,
        /// <summary>
        /// LX (94) is a gas-name code, distinct from the unit codes Lx (11 in EnumGasUnitVedio) and
        /// lux (15 in EnumGasUnit).
        /// </summary>
        [LocalizedDescription("LX")]
        LX = 94,
        [LocalizedDescription("Noise")]
        Noise =95,
        [LocalizedDescription("Radia")]
        Radia = 96,
        /// <summary>
        /// 97–102 write particle size in tenths of a micron in the name: um003 shows 0.3um, um025
        /// shows 2.5um and um100 shows 10.0um.
        /// </summary>
        [LocalizedDescription("0.3um")]
        um003 = 97,
        [LocalizedDescription("0.5um")]
        um005 = 98,
        [LocalizedDescription("1.0um")]
        um010 = 99,
        [LocalizedDescription("2.5um")]
        um025 = 100,
        [LocalizedDescription("5.0um")]
        um050 = 101,
        /// <summary>
        /// 102 is the highest gas code, so the next free one is 103.
        /// </summary>
        [LocalizedDescription("10.0um")]
        um100 = 102,
    }

}
