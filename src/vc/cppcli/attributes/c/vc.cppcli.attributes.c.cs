/*
 * Declares an assembly-level attribute that may be applied repeatedly and ignores its string
 * argument.
 */
using System;

namespace vc.cppcli.attributes.c
{
    [AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string A_0) {}
    }
}
