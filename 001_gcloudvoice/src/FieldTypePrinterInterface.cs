using System.Collections.Generic;
using System.Text;

/// <summary>
/// Prints one kind of field (see FieldType) of an object into the sync log. fieldStack holds the
/// path of field names above it, objectStack the objects on that path.
/// </summary>
public interface FieldTypePrinterInterface
{
    void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb);
}
