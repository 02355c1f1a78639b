using System.Runtime.CompilerServices;

// the tests reach the program's internal classes (VeriTabaniIslemleri, YukProfiliKaydi, ...)
[assembly: InternalsVisibleTo("ReadY.Tests")]
