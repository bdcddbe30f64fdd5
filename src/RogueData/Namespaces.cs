// Namespaces that callers import but that hold no types.
namespace RogueData.Services { }
namespace RogueData.Patterns { }
namespace RogueData.Managers { }
