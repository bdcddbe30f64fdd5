// Namespaces that callers import but that hold no types.
namespace RogueCore.Events { }
namespace RogueCore.Systems { }
namespace RogueCore.Components { }
