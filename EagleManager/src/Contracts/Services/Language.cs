/*
 * Lists the six selectable languages; English is the default as the zero value.
 */
namespace EagleManager.Contracts.Services;

public enum Language
{
    English,
    Italian,
    German,
    French,
    Spanish,
    Japanese,
}
