/*
 * Chart data point with a timestamp in P1 and four integers in P2 to P5, which MainWindow's series
 * map to X and Y. The setters are private, so the values are fixed once the constructor finishes.
 * PropertyChanged raised by those setters during construction reaches no handler, because none can
 * be attached yet.
 */
using System;
using System.ComponentModel;

namespace WpfApplication1
{
    public class MyData : INotifyPropertyChanged
    {
        /// <summary>
        /// Uses the current time as the timestamp and zero for every value.
        /// </summary>
        public static MyData CreateEmpty()
        {
            return new MyData(DateTime.Now, 0, 0, 0, 0, 0);
        }

        public MyData(DateTime dateTime, int p, int p_2, int p_3, int p_4, int p_5)
        {
            // P1 takes the timestamp, and P2 to P5 take p_2 to p_5 in that order.
            P1 = dateTime;
            P2 = p_2;
            P3 = p_3;
            P4 = p_4;
            P5 = p_5;
        }

        private DateTime _p1;

        public DateTime P1
        {
            get { return _p1; }
            private set
            {
                _p1 = value;
                OnPropertyChanged("P1");
            }
        }

        private int _p2;

        public int P2
        {
            get { return _p2; }
            private set
            {
                _p2 = value;
                OnPropertyChanged("P2");
            }
        }

        private int _p3;

        public int P3
        {
            get { return _p3; }
            private set
            {
                _p3 = value;
                OnPropertyChanged("P3");
            }
        }

        private int _p4;

        public int P4
        {
            get { return _p4; }
            private set
            {
                _p4 = value;
                OnPropertyChanged("P4");
            }
        }

        private int _p5;

        public int P5
        {
            get { return _p5; }
            private set
            {
                _p5 = value;
                OnPropertyChanged("P5");
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            // With no subscribers, as happens inside the constructor, the call does nothing.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
