using System;
using System.Collections.Generic;
using System.IO;

namespace DelayLineStageInterface
{
  /// <summary>
  /// Plain INI text: "[section]" lines, each followed by its "key=value" lines.
  /// </summary>
  public class IniFile
  {
    private Dictionary<string, Dictionary<string, string>> m_sections = new Dictionary<string, Dictionary<string, string>> ();

    public void Load (string path)
    {
      m_sections.Clear ();
      if (!File.Exists (path))
        return;
      Dictionary<string, string> section = null;
      foreach (string rawLine in File.ReadAllLines (path))
      {
        string line = rawLine.Trim ();
        int equal = line.IndexOf ('=');
        if (line.StartsWith ("[") && line.EndsWith ("]"))
          section = AddSection (line.Substring (1, line.Length - 2));
        else if (section != null && equal > 0)
          section[line.Substring (0, equal).Trim ()] = line.Substring (equal + 1).Trim ();
      }
    }

    public void Save (string path)
    {
      List<string> lines = new List<string> ();
      foreach (KeyValuePair<string, Dictionary<string, string>> section in m_sections)
      {
        lines.Add ("[" + section.Key + "]");
        foreach (KeyValuePair<string, string> key in section.Value)
          lines.Add (key.Key + "=" + key.Value);
      }
      File.WriteAllLines (path, lines);
    }

    /// <summary>
    /// The section's keys and values, or null when there is no such section.
    /// </summary>
    public Dictionary<string, string> GetSection (string name)
    {
      Dictionary<string, string> section;
      return m_sections.TryGetValue (name, out section) ? section : null;
    }

    public Dictionary<string, string> AddSection (string name)
    {
      if (GetSection (name) == null)
        m_sections[name] = new Dictionary<string, string> ();
      return m_sections[name];
    }

    public string GetKeyValue (string section, string key)
    {
      Dictionary<string, string> keys = GetSection (section);
      string value;
      return keys != null && keys.TryGetValue (key, out value) ? value : string.Empty;
    }

    public void SetKeyValue (string section, string key, string value)
    {
      AddSection (section)[key] = value;
    }
  }
}
