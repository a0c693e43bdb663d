/*
 * Starts and stops the native engine and keeps a per-run session id as a UTF-8 string in native
 * memory. InitializeEnvironment creates the id once and then starts the engine.
 * FinalizeEnvironment stops the engine, frees the id and deletes the Documents\TellevikPDF\Engine
 * folder named after it.
 */
using System;

using TellevikPDFCore;
using System.IO;

namespace DradaTro
{
    public class CPDFCoreNet 
    {
        unsafe public static void InitializeEnvironment()
        {
            try
            {
                // The id is made only while none exists, so a repeated call keeps the current one.
                if (Module1.g_szSessionId == null)
                {
                    string guid;

                    guid = Guid.NewGuid().ToString();
                    if ( guid != null )
                    {
                        // A default GUID string has 36 ASCII characters, so 36 bytes of UTF-8 plus
                        // one for the terminator gives 37.
                        Module1.g_szSessionId = (sbyte*)Module1.malloc((uint)(guid.Length + 1));
                        Module1.CopyStrToUtf8(Module1.g_szSessionId, guid);
                    }
                }
            }
            catch (Exception)
            {
            }	

            // Runs even if creating the id threw, because that exception is swallowed above.
            Module1.StartEngine();
        }

        unsafe public static void FinalizeEnvironment()
        {
            // Called before and outside the try, so the engine stops even when no session id
            // exists.
            Module1.StopEngine();
            
            try
            {
                if ( Module1.g_szSessionId != null )
                {
                    string sessionId;
                    DirectoryInfo enginePath;
                    string enginePathName;
			
                    // Copied to a managed string before the buffer is freed, because the folder
                    // path below still needs it.
                    sessionId = Module1.Utf8ToStr(Module1.g_szSessionId);
				
                    if ( Module1.g_szSessionId != null )
                    {
                        Module1.free(Module1.g_szSessionId);
                        Module1.g_szSessionId = (sbyte*)0;
                    }
                    
                    enginePathName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "TellevikPDF\\Engine\\" + sessionId;
                    if ( Directory.Exists(enginePathName) )
                    {	
                        enginePath = new DirectoryInfo(enginePathName);
                        if ( enginePath != null )
                        {
                            enginePath.Delete(true);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
