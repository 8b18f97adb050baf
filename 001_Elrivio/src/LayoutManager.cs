/*
 * Saves and restores the arrangement of child windows. Save records each form in FormChild.Forms
 * (name, bounds and visibility) and serializes the list to "<name>.lay" under App.PathSettings.
 * Load hides every child form, then applies the stored values to forms whose Name matches an
 * entry. Forms with no entry stay hidden. Errors in Save, Load and Delete are logged rather than
 * thrown, while GetList lets them propagate.
 */
using System;
using System.IO;
using System.Collections;

namespace Elrivio
{
  /// <summary>
  /// Stores and restores panel visibility and child windows size and position.
  /// </summary>
  public class LayoutManager
  {
    /// <summary>
    /// Starts empty so a new manager always has an array to serialize.
    /// </summary>
    public Layout[] Layouts = new Layout[0];

    /// <summary>
    /// Stores layout to layout file.
    /// </summary>
    /// <param name="name">Layout name.</param>
    public static void Save(string name)
    {
      try
      {
        LayoutManager lm = new LayoutManager();
        ArrayList ls = new ArrayList();
        // One entry per child form, in FormChild.Forms order.
        for (int i = 0; i < FormChild.Forms.Length; i++)
          ls.Add(new Layout(FormChild.Forms[i]));
        lm.Layouts = (Layout[])ls.ToArray(typeof(Layout));
        App.Serialize(Path.Combine(App.PathSettings, name + ".lay"), lm);
      }
      catch (Exception exp)
      {
        Error.Log("LayoutManager.Save: " + name, exp);
      }
    }

    /// <summary>
    /// Loads layout from layout file.
    /// </summary>
    /// <param name="name">Layout name.</param>
    /// <returns></returns>
    public static bool Load(string name)
    {
      try
      {
        // Hiding happens before the file check, so a missing layout leaves every child form hidden
        // and returns false.
        FormChild.HideAll();

        string fileName = Path.Combine(App.PathSettings, name + ".lay");

        if (File.Exists(fileName))
        {
          LayoutManager lm = (LayoutManager)App.Deserialize(fileName, typeof(LayoutManager));
          for (int i = 0; i < lm.Layouts.Length; i++)
          {
            for (int j = 0; j < FormChild.Forms.Length; j++)
              if (lm.Layouts[i].Window == FormChild.Forms[j].Name)
              {
                FormChild.Forms[j].Left = lm.Layouts[i].Left;
                FormChild.Forms[j].Top = lm.Layouts[i].Top;
                FormChild.Forms[j].Width = lm.Layouts[i].Width;
                FormChild.Forms[j].Height = lm.Layouts[i].Height;
                FormChild.Forms[j].Visible = lm.Layouts[i].Visible;
              }
          }
          // True only when the file existed and every entry was applied without an exception.
          return true;
        }
      }
      catch (Exception exp)
      {
        Error.Log("LayoutManager.Load: " + name, exp);
      }
      return false;
    }

    /// <summary>
    /// Deletes layout.
    /// </summary>
    /// <param name="name">Layout name.</param>
    public static void Delete(string name)
    {
      try
      {
        // Deleting a name that has no file does nothing; other errors are logged.
        File.Delete(Path.Combine(App.PathSettings, name + ".lay"));
      }
      catch (Exception exp)
      {
        Error.Log("LayoutManager.Delete: " + name, exp);
      }
    }

    /// <summary>
    /// Lists all presaved layouts.
    /// </summary>
    /// <returns></returns>
    public static string[] GetList()
    {
      // Returns bare names, ready to pass to Load or Delete.
      string[] files = Directory.GetFiles(App.PathSettings, "*.lay");
      for (int i = 0; i < files.Length; i++)
        files[i] = Path.GetFileNameWithoutExtension(files[i]);
      return files;
    }

    public class Layout
    {
      public string Window;
      public int Left;
      public int Top;
      public int Width;
      public int Height;
      public bool Visible;

      public Layout()
      {
      }

      /// <summary>
      /// Captures the window's current bounds and visibility as a snapshot.
      /// </summary>
      public Layout(FormChild window)
      {
        Window = window.Name;
        Left = window.Left;
        Top = window.Top;
        Width = window.Width;
        Height = window.Height;
        Visible = window.Visible;
      }
    }
  }
}
