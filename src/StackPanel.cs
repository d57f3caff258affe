/*
 * Declares a Panel subtype that adds no members of its own.
 */
using UnityEngine;

public class StackPanel : Panel 
{
}
