/*
 * Builds a timestamped image address from a moving point in time and shows that image in
 * cloudphoto. The time starts nine hours before the local clock. The back and forward buttons
 * shift it by 30 minutes and "now" resets it, and every handler calls ShowImage after changing
 * time. stepsBack counts the steps taken back so that the forward button appears only while there
 * is a later slot to return to.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Satellitecloudimage
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Holds the 12-character yyyyMMddHHmm stamp put into the image address; ShowImage
        /// overwrites every slot on each call.
        /// </summary>
        char[] stamp = new char[12];
        /// <summary>
        /// The start offset; now_Click recomputes the same nine-hour offset from a fresh clock
        /// reading.
        /// </summary>
        DateTime time = DateTime.Now.AddHours(-9);
        /// <summary>
        /// Zero means time is at its starting point; befor_Click raises it and next_Click lowers
        /// it.
        /// </summary>
        int stepsBack = 0;
        // 构造函数
        public MainPage()
        {
            InitializeComponent();
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            ShowImage();
            next.Visibility = System.Windows.Visibility.Collapsed;
            // Shows the device's current local time, not the time used for the image.
            phototime.Text = DateTime.Now.ToString();
        }

        private void ShowImage() 
        {
            // 设置开头字符
            stamp[0] = time.Year.ToString()[0];
            stamp[1] = time.Year.ToString()[1];
            stamp[2] = time.Year.ToString()[2];
            stamp[3] = time.Year.ToString()[3];
            // Each one-digit field is padded with a leading '0', e.g. month 3 gives '0','3' and
            // day 14 gives '1','4'.
            if (time.Month.ToString().Length == 1)
            {
                stamp[4] = '0';
                stamp[5] = time.Month.ToString()[0];
            }
            else
            {
                stamp[4] = time.Month.ToString()[0];
                stamp[5] = time.Month.ToString()[1];
            }
            if (time.Day.ToString().Length == 1) 
            {
                stamp[6] = '0';
                stamp[7] = time.Day.ToString()[0];
            }
            else
            {
                stamp[6] = time.Day.ToString()[0];
                stamp[7] = time.Day.ToString()[1];
            }
            if (time.Hour.ToString().Length == 1)
            {
                stamp[8] = '0';
                stamp[9] = time.Hour.ToString()[0];
            }
            else
            {
                stamp[8] = time.Hour.ToString()[0];
                stamp[9] = time.Hour.ToString()[1];
            }
            if (time.Minute.ToString().Length == 1)
            {
                stamp[10] = '0';
                stamp[11] = time.Minute.ToString()[0];
            }
            else
            {
                stamp[10] = time.Minute.ToString()[0];
                stamp[11] = time.Minute.ToString()[1];
            }
            // Rounds the minute down to a half hour using only its tens digit: 47 has tens digit
            // 4, which is at least 3, so it becomes "30"; 29 has tens digit 2 and becomes "00".
            if (Convert.ToInt32(stamp[10].ToString()) >= 3) 
            {
                stamp[10] = '3';
                stamp[11] = '0';
            }
            else 
            {
                stamp[10] = '0';
                stamp[11] = '0';
            }
            // Assigning the address makes the WebBrowser load the image, so ShowImage must run
            // after every change to time.
            cloudphoto.Source = new Uri("http://i.weather.com.cn/i/product/pic/l/sevp_nsmc_wxcl_asc_e99_achn_lno_py_"+new string(stamp)+"00000.jpg");
        }

        private void befor_Click(object sender, RoutedEventArgs e)
        {
            stepsBack++;
            if (stepsBack > 0) 
            {
                next.Visibility = System.Windows.Visibility.Visible;
            }
            time = time.AddMinutes(-30);
            ShowImage();
        }
        private void next_Click(object sender, RoutedEventArgs e)
        {
            stepsBack--;
            // Hiding the button at zero keeps time from stepping past its starting point.
            if (stepsBack == 0) 
            {
                next.Visibility = System.Windows.Visibility.Collapsed;
            }
            time = time.AddMinutes(30);
            ShowImage();
        }

        private void now_Click(object sender, RoutedEventArgs e)
        {
            // Rather than undoing the steps, this takes a new reading of the clock, so the image
            // may land on a newer slot than the original start.
            stepsBack = 0;
            next.Visibility = System.Windows.Visibility.Collapsed;
            time = DateTime.Now.AddHours(-9);
            ShowImage();
        }
    }
}
