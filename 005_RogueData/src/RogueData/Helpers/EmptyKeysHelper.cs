using System.Collections.Generic;
using EmptyKeys.UserInterface;
using EmptyKeys.UserInterface.Controls;

namespace RogueData.Helpers
{
    public static class EmptyKeysHelper
    {
        /// <summary>
        /// Depth-first pre-order: each element comes before its descendants. Content is cast to
        /// UIElement. A null Content yields a null entry.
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
                    case ContentControl control:
                        foreach (var contentElement in Flatten(new[] { (UIElement) control.Content }))
                        {
                            yield return contentElement;
                        }
                        break;
                }
            }
        }
    }
}
