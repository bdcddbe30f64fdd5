// A namespace that callers import but that holds no types.
namespace RogueUIData.Generated { }
