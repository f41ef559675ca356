/// <summary>
/// Term codes under the names the report pages use (the values of ElsaVo.TL): the code stored with
/// a grade of that term. The kinds of term (Semester, Quarter(s), Trimester(s), Weeks for the six
/// six-week terms, Summer) carry the course term type (ElsaVo.TT).
/// </summary>
public enum TermTypes : short
{
    FullYear = ElsaVo.TL.YEAR,
    Sem1 = ElsaVo.TL.SEM1,
    Sem2 = ElsaVo.TL.SEM2,
    Quad1 = ElsaVo.TL.QTR1,
    Quad2 = ElsaVo.TL.QTR2,
    Quad3 = ElsaVo.TL.QTR3,
    Quad4 = ElsaVo.TL.QTR4,
    Tri1 = ElsaVo.TL.TRI1,
    Tri2 = ElsaVo.TL.TRI2,
    Tri3 = ElsaVo.TL.TRI3,
    Hex1 = ElsaVo.TL.HEX1,
    Hex2 = ElsaVo.TL.HEX2,
    Hex3 = ElsaVo.TL.HEX3,
    Hex4 = ElsaVo.TL.HEX4,
    Hex5 = ElsaVo.TL.HEX5,
    Hex6 = ElsaVo.TL.HEX6,
    SummerSchool = ElsaVo.TL.SUMR,

    Semester = ElsaVo.TT.SEM,
    Quarter = ElsaVo.TT.QTR,
    Quarters = ElsaVo.TT.QTR,
    Trimester = ElsaVo.TT.TRIMESTER,
    Trimesters = ElsaVo.TT.TRIMESTER,
    Weeks = ElsaVo.TT.HEX,
    Summer = ElsaVo.TT.SUMR
}
