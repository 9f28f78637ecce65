namespace CALLAZA.AB1A
{
    internal enum CALLAZA_e_MenuStruct
    {
        level = 0,
        type = 1,
        item = 2,
        txt = 3,
        info = 4,
        img = 5,
        beforeitem = 6,
        modul = 7,
        submodul = 8,
        demo = 9,
        length = 10, // number of items
    }

    internal enum CALLAZA_e_MenuInfo
    {
        Normal = 78,//'N'
        Licence = 76,//'L'
        Extended = 69,//'E'
        LicenceExtended = 88,//'X'
        Upgrade = 85,//'U'
    }
}
