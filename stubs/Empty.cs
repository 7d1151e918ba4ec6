// Stand-ins for two add-ons that the scripts name only in `using` lines (DOTween and a JSON
// reader): empty namespaces, since no member of theirs is called.
namespace DG.Tweening { }
namespace Boomlagoon.JSON { }
