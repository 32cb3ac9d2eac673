/*
 * Tests mail sending and FTP upload against real local servers that LocalServer starts: a Python
 * SMTP debugging sink on port 2525 and a pyftpdlib server on port 2121. The mail tests check
 * MandaMail's returned flag and error text, then read the message dump the sink prints. The upload
 * test inspects the server's directory after the server has stopped. The "local servers"
 * collection keeps xUnit from running these tests in parallel with other classes in that
 * collection, so the fixed ports are never claimed twice at once.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace EldaVio.Tests
{
    [Collection("local servers")]
    public class MailAndFtpTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MandaMail_DeliversToTheConfiguredServer_WithItsAttachment(bool usePEC)
        {
            // The flag's text goes into the name ("programmaFalse.txt" or "programmaTrue.txt"), so
            // the two theory cases write separate files.
            string attachment = Path.Combine(Path.GetTempPath(), "programma" + usePEC + ".txt");
            File.WriteAllText(attachment, "Programma del corso");
            string error = null;
            // Disposing the server at the end of the block stops the sink, so it lives only while
            // this message is sent and read.
            using (LocalServer sink = new LocalServer("-m smtpd -n -c DebuggingServer 127.0.0.1:2525", 2525))
            {
                // The list's trailing separator leaves an empty entry, which is skipped.
                bool sent = utility.MandaMail("Corpo del messaggio", "mittente@localhost", "destinatario@localhost", "", "Oggetto " + usePEC, attachment + ";", false, usePEC, ref error);
                // WaitFor blocks until the sink's output holds the end marker, so the assertions
                // below see the whole message.
                string output = sink.WaitFor("END MESSAGE");

                // When sending fails, the error text filled through the ref argument becomes the
                // assertion message.
                Assert.True(sent, error);
                Assert.Contains("Subject: Oggetto " + usePEC, output);
                Assert.Contains("destinatario@localhost", output);
                Assert.Contains(Path.GetFileName(attachment), output);
                // Ordinary mail always leaves from the configured account.
                Assert.Contains(usePEC ? "From: <mittente@localhost>" : "From: <eldavio@localhost>", output);
            }
        }

        [Fact]
        public void MandaMail_WithNoServer_ReturnsFalseWithTheMessage()
        {
            string error = null;
            // Nothing listens on the configured port here, so the call must report failure and set
            // the error text, which is expected to begin with "Errore".
            Assert.False(utility.MandaMail("Corpo", "a@localhost", "b@localhost", "", "Oggetto", "", false, false, ref error));
            Assert.StartsWith("Errore", error);
        }

        [Fact]
        public void Upload_PutsTheFileOnTheServer_AndKeepsTheEarlierCopyAsBak()
        {
            // A GUID-named root gives each run its own server tree, with no files left from
            // earlier runs.
            string root = Path.Combine(Path.GetTempPath(), "ftp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "cache"));
            // The copy already in cache must end up renamed to elenco.txt.bak once the new file
            // arrives.
            File.WriteAllText(Path.Combine(root, "cache", "elenco.txt"), "vecchio");
            string local = Path.Combine(Path.GetTempPath(), "elenco.txt");
            File.WriteAllText(local, new string('x', 2500));

            // The -w flag gives the user write permission, and the server is disposed right after
            // the upload, before the tree is checked.
            using (new LocalServer("-m pyftpdlib -i 127.0.0.1 -p 2121 -w -d " + root + " -u utente -P segreta", 2121))
                Assert.True(FTPClient.Upload("ftp://127.0.0.1:2121", "utente", "segreta", "cache", local));

            Assert.Equal(new string('x', 2500), File.ReadAllText(Path.Combine(root, "cache", "elenco.txt")));
            Assert.Equal("vecchio", File.ReadAllText(Path.Combine(root, "cache", "elenco.txt.bak")));
            // No "~temp" file may remain, so the upload's temporary name must have been renamed to
            // the final one.
            Assert.False(File.Exists(Path.Combine(root, "cache", "elenco.txt~temp")));
        }
    }
}
