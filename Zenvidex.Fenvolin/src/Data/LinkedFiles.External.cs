/*
 * Adding a file from disk to LinkedFiles: a new row that points at the file instead of copying
 * its bytes in, named by the bare file name and dated and sized from the file.
 */
using System;
using System.IO;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
  public sealed partial class LinkedFiles
  {
    public LinkedFile AddExternal(string filePath)
    {
      if (string.IsNullOrWhiteSpace(filePath))
        throw new ArgumentException("FilePath cant be empty");
      if (!System.IO.File.Exists(filePath))
        throw new FileNotFoundException(string.Format((string)(Translate)"File_FileDoesntExist", filePath), filePath);

      FileInfo fi = new FileInfo(filePath);
      LinkedFile f = AddNew();
      f.FileName.AsString = Path.GetFileName(filePath);
      f.FilePath.DirectValue = filePath;
      f.FileDate.DirectValue = fi.LastWriteTime.NoMilliseconds();
      f.FileSize.DirectValue = fi.Length;
      return f;
    }

    IFile IFiles.AddExternal(string filePath)
    {
      return AddExternal(filePath);
    }
  }
}
