// Stand-in for the outside Brimeto.Notelib library: only what src/ calls.
namespace Brimeto.Notelib { }
