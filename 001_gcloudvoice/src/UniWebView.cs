/*
 * Defines the value types the web view uses: an inset set compared by value, and a message parsed
 * from a URL-style string into scheme, path and query arguments. Parsing happens once in the
 * message constructor, and the properties are read-only afterwards.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


[Serializable]
public class UniWebViewEdgeInsets
{
    public int top = 0;
    public int left = 0;
    public int bottom = 0;
    public int right = 0;

    public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
    {
        top = aTop;
        left = aLeft;
        bottom = aBottom;
        right = aRight;
    }

    public override int GetHashCode()
    {
        // Hashes the sum of the four sides, so insets with equal sums share a hash code, while
        // Equals still compares each side.
        return (top + left + bottom + right).GetHashCode();
    }

    public override bool Equals(object obj)
    {
        if (System.Object.ReferenceEquals(null, obj))
        {
            return false;
        }
        if (System.Object.ReferenceEquals(this, obj))
        {
            return true;
        }
        if (GetType() != obj.GetType())
        {
            return false;
        }

        UniWebViewEdgeInsets another = (UniWebViewEdgeInsets)obj;

        return (this.top == another.top
        && this.left == another.left
        && this.bottom == another.bottom
        && this.right == another.right);
    }

    public static bool operator ==(UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2)
    {
        // Object.Equals returns true for two nulls and false for a single null before calling
        // Equals, so the operators handle null operands.
        return System.Object.Equals(inset1, inset2);
    }

    public static bool operator !=(UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2)
    {
        return !System.Object.Equals(inset1, inset2);
    }
}

public struct UniWebViewMessage
{
    public string rawMessage { get; private set; }
    public string scheme { get; private set; }
    public string path { get; private set; }
    public Dictionary<string, string> args { get; private set; }

    public UniWebViewMessage(string rawMessage) : this()
    {
        this.rawMessage = rawMessage;

        string[] separated = rawMessage.Split(new string[] { "://" }, StringSplitOptions.None);

        if (separated.Length >= 2)
        {
            scheme = separated[0];

            string rest = "";
            for (int i = 1; i < separated.Length; i++)
            {
                rest += separated[i];
            }

            string[] pathAndSeqCombined = rest.Split("?"[0]);
            this.path = pathAndSeqCombined[0].TrimEnd(new char[] { '/' });

            args = new Dictionary<string, string>();
            if (pathAndSeqCombined.Length > 1)
            {
                string[] seperated = pathAndSeqCombined[1].Split("&"[0]);
                foreach (string seg in seperated)
                {
                    // Segments without = are skipped, a repeated key keeps its last value, and
                    // only the text between the first and second = becomes the value.
                    string[] args = seg.Split('=');
                    if (args.Length > 1)
                    {
                        this.args[args[0]] = WWW.UnEscapeURL(args[1]);
                    }
                }
            }
        }
        else
        {
            Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: " + rawMessage);
        }
    }
}
