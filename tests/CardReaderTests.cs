using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrateTro;
using BrateTro.irisDb.model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The card reader stand-in (stubs/native) reads the card from the file in SDT_CARD_FILE.
    /// </summary>
    public class CardReaderTests
    {
        static T C<T>(Control form, string name) where T : Control { return UiHelper.Find<T>(form, name); }

        [Fact]
        public void ACardOnTheReaderFillsStepOneAndTheRegistrationGoesOn()
        {
            string dir = Path.Combine(Path.GetTempPath(), "card" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "face.png"), Convert.FromBase64String(RegistrationTests.Base64Png(Color.Green)));
            string id = RegistrationTests.NewIdCardNo("19850312");
            // The birthday line matches the date given to NewIdCardNo. Nation 03 is expected to
            // show as 回族, and sex 1 as the male button.
            File.WriteAllText(Path.Combine(dir, "idcard.txt"), "name=王五\nsex=1\nnation=03\nbirthday=19850312\naddress=北京市东城区示范路3号\n" +
                "id=" + id + "\nauthority=北京市公安局东城分局\nfrom=20180227\nto=20380227\nphoto=face.png\n");
            Environment.SetEnvironmentVariable("SDT_CARD_FILE", Path.Combine(dir, "idcard.txt"));

            var form = RegistrationTests.ShowMain();
            C<Button>(form, "btn_readCard").PerformClick();
            Assert.Equal("王五", C<TextBox>(form, "txt_name").Text);
            Assert.True(C<RadioButton>(form, "radio_male").Checked);
            Assert.Equal(nation.回族, C<ComboBox>(form, "comboBox_nation").SelectedItem);
            Assert.Equal("1985-03-12", C<TextBox>(form, "txt_birthday").Text);
            // The age counts one less until the birthday has passed this year: in a year Y, before
            // 12 March it is Y − 1986, and from 12 March on it is Y − 1985.
            int age = DateTime.Now.Year - 1985 - (DateTime.Now < new DateTime(DateTime.Now.Year, 3, 12) ? 1 : 0);
            Assert.Equal(age.ToString(), C<TextBox>(form, "txt_age").Text);
            Assert.Equal("北京市东城区示范路3号", C<TextBox>(form, "txt_addr1").Text);
            Assert.Equal(id, C<TextBox>(form, "txt_IDCardNo").Text);
            Assert.Equal("北京市公安局东城分局", C<TextBox>(form, "txt_cerAuth").Text);
            Assert.Equal("2018-02-27", C<TextBox>(form, "txt_startTime").Text);
            Assert.Equal("2038-02-27", C<TextBox>(form, "txt_endTime").Text);
            Assert.NotNull(C<PictureBox>(form, "pic_IDFace").Image);

            // Index 1 is the second tab, so the filled step was let through.
            C<Button>(form, "btn_nextStep12").PerformClick();
            Assert.Equal(1, C<TabControl>(form, "tabControl_Main").SelectedIndex);
            form.Hide();
        }

        [Fact]
        public void WithNoCardStepOneIsResetAndTheOperatorTold()
        {
            // This file name is never created, so the read finds no card.
            Environment.SetEnvironmentVariable("SDT_CARD_FILE", Path.Combine(Path.GetTempPath(), "no-card-here.txt"));
            var form = RegistrationTests.ShowMain();
            C<TextBox>(form, "txt_name").Text = "赵六";
            var texts = UiHelper.Answering(() => C<Button>(form, "btn_readCard").PerformClick());
            Assert.Contains(texts, t => t.Contains("读卡失败"));
            Assert.Equal("", C<TextBox>(form, "txt_name").Text);
            form.Hide();
        }
    }
}
