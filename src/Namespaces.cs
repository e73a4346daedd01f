// The game's namespaces that the ad manager imports; none of their types is used here.
namespace GreatAcrobat { }
namespace UI_Panels { }
namespace Social { }
