using System.Collections.Generic;
using EmptyKeys.UserInterface;
using EmptyKeys.UserInterface.Controls;

namespace RogueData.Helpers
{
    public static class EmptyKeysHelper
    {
        /// <summary>
        /// Depth-first pre-order: each element comes before its descendants. Content that is a
        /// UIElement is followed; other content, such as text or none, adds no entry.
        /// </summary>
        public static IEnumerable<UIElement> Flatten(this IEnumerable<UIElement> elements)
        {
            foreach (var element in elements)
            {
                yield return element;
                
                switch (element)
                {
                    case Panel panel:
                        foreach (var panelElement in Flatten(panel.Children))
                        {
                            yield return panelElement;
                        }
                        break;
                    case ContentControl control when control.Content is UIElement content:
                        foreach (var contentElement in Flatten(new[] { content }))
                        {
                            yield return contentElement;
                        }
                        break;
                }
            }
        }
    }
}
