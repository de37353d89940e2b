/*
 * Walks a two-dimensional array in row-major order, keeping the row in _y and the column in _x,
 * and exposes the cell at [Y, X] for reading and writing. The position starts one step before the
 * first cell (X = -1, Y = 0), so MoveNext must run before Current or CurrentCell; reading at X =
 * -1 throws IndexOutOfRangeException. Enumerate runs a callback over every cell through a second
 * enumerator and writes back the cell and any moved position after each call. The array is held by
 * reference, so writes through the enumerator change the caller's array.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TalvoTec.Framework;

namespace TalvoTec.Core
{

    /// <summary>
    /// 2次元配列を列挙するEnumeratorです。
    /// </summary>
    /// <typeparam name="TCell">2次元配列の型です。</typeparam>
    /// <remarks>
    ///     <para>2次元配列はIEnumerableをラップして実装されています。</para>
    /// </remarks>
    /// <changeLog>
    ///      <change v="1.3.0.0" day="2006/06/08">Y軸のEnumerator機能に対応しました。</change>
    /// </changeLog>
    internal class MatrixEnumerator<TCell> : IEnumerator<TCell>
    {

        #region Field

        /// <summary>
        /// 現在のインデックスを保持するための変数です。
        /// </summary>
        private int _x = -1;

        /// <summary>
        /// 現在のY軸のインデックスを保持するための変数です。
        /// </summary>
        private int _y;

        /// <summary>
        /// 列挙の対象となる二次元配列です。
        /// </summary>
        private TCell[,] _targetMap;

        #endregion

        #region Constructor

        /// <summary>
        /// MatrixEnumeratorクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="aTargetMap">列挙の対象となる2次元配列。</param>
        /// <overloads>
        /// <summary>
        /// MatrixEnumeratorクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// </overloads>
        public MatrixEnumerator(TCell[,] aTargetMap)
        {
            Expects.ForArgument.That(aTargetMap, "aTargetMap").Rank.Is(2);
            // Only the reference is stored; later writes through Current, CurrentCell or Enumerate
            // land in the array the caller passed in.
            _targetMap = aTargetMap;

        }

        #endregion



        #region Property

        /// <summary>
        /// 現在参照している列インデックスを取得及び設定します。
        /// </summary>
        /// <value>現在参照している列インデックス。</value>
        /// <changeLog>
        ///     <change v="1.1.2.0" day="2006/04/23">private→publicにしました。</change>
        /// </changeLog>
        public int X
        {
            get { return _x; }
            set
            {
                if (value == _x) return;
                _x = value;
            }
        }


        /// <summary>
        /// 現在参照している側インデックスを取得及び設定します。
        /// </summary>
        /// <value>現在参照している行インデックス。</value>
        public int Y
        {
            get { return _y; }
            set
            {
                if (value == _y) return;
                _y = value;
            }
        }


        /// <summary>
        /// 現在のインデックスにある値の<see cref="Object"/>型として取得します。
        /// </summary>
        /// <value>TargetMap[Y, X]で取得した値。</value>
        public object Current
        {
            get { return TargetMap[Y, X]; }
            // The setter casts to TCell, so assigning an object of another type throws
            // InvalidCastException before the array is touched.
            set { TargetMap[Y, X] = (TCell)value; }
        }

        public TCell CurrentCell
        {
            get { return TargetMap[Y, X]; }
            set { TargetMap[Y, X] = value; }
        }


        /// <summary>
        /// 現在のインデックスにあるセルの行数を取得します。
        /// </summary>
        /// <value>targetMap.GetLength( 0 )で取得した値。</value>
        public int LineCount
        {
            get { return TargetMap.GetLength(0); }
        }


        /// <summary>
        /// 現在のインデックスにあるセルの列数を取得します。
        /// </summary>
        /// <value>targetMap.GetLength( 1 )で取得した値。</value>
        public int ColumnCount
        {
            get { return TargetMap.GetLength(1); }
        }


        /// <summary>
        /// 列挙されるセルの配列を取得します。
        /// </summary>
        /// <value>列挙の対象となっているセルの配列。</value>
        public TCell[,] TargetMap
        {
            get { return _targetMap; }
        }

        #endregion




        #region Method

        /// <summary>
        /// 読み取りがされる配列用のデリゲートを実行します。
        /// </summary>
        /// <param name="anEnumerate">列挙を行うデリゲート。</param>
        public void Enumerate( MatrixEnumerate<TCell> anEnumerate)
        {
            Expects.ForArgument.That(anEnumerate, "anEnumerate").IsNotNull();

            // A fresh enumerator over the same array does the walk, so this instance's own X and Y
            // are left as they were.
            MatrixEnumerator<TCell> e = new MatrixEnumerator<TCell>(TargetMap);
            while (e.MoveNext())
            {
                int x = e.X;
                int y = e.Y;
                TCell t = e.CurrentCell;
                // The callback gets the cell, x and y by ref, so it can replace the cell value or
                // move the position.
                anEnumerate(ref t, ref x, ref y);
                e.CurrentCell = t;
                // If the callback moved x or y, the walk continues from there. For example, with 3
                // columns, setting x to 2 while at x = 0 makes the next MoveNext wrap to column 0
                // of the following row and skip the rest of the row.
                if (e.X != x) e.X = x;
                if (e.Y != y) e.Y = y;
            }
        }


        /// <summary>
        /// 列挙処理を実行し再信を行います。
        /// </summary>
        /// <returns>正常に移動できた場合はtrue。それ以外の場合はfalse。</returns>
        /// <seealso cref="System.Collections.IEnumerator.MoveNext()"/>
        public bool MoveNext()
        {
            if (TargetMap == null) return false;


            #region Y軸の操作

            // Advance one column. For a 2 x 3 array, the calls visit (x,y) = (0,0), (1,0), (2,0).
            // Then x reaches 3, wraps to 0 with y = 1, and visits (0,1) to (2,1). The next wrap
            // sets y = 2, which equals LineCount, so false is returned.
            _x++;

            // 列数オーバーの場合
            if (ColumnCount <= _x)
            {
                _x = 0;	// Xをリセット
                _y++;		// 次行に移動
                // 行数オーバーの場合
                if (LineCount <= _y) return false;
                else return true;
            }
            #endregion

            return true;
        }



        /// <summary>
        /// 列挙処理を操作を終了した位置に移動します。
        /// </summary>
        /// <remarks>
        ///		この処理を使用して列挙処理を行う場合は<see cref="Reset"/>を使用してください。
        /// </remarks>
        public void MoveToOver()
        {
            // Places the position past both ends. The next MoveNext raises y above LineCount and
            // returns false, so enumeration stays finished until Reset.
            _x = ColumnCount;
            _y = LineCount;
        }


        /// <summary>
        /// 列挙子をリセットします。
        /// </summary>
        public void Reset()
        {
            // Restores the starting state of a new instance, so the next MoveNext lands on [0, 0]
            // when the array has columns.
            _y = 0;
            _x = -1;
        }

        #endregion



        #region Implementation of IEnumerator<TCell>

        /// <summary>
        /// The typed IEnumerator&lt;TCell&gt;.Current reads the same cell as CurrentCell; the
        /// public object Current serves the non-generic interface.
        /// </summary>
        TCell IEnumerator<TCell>.Current => TargetMap[Y, X];

        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <seealso cref="IDisposable.Dispose" />
        public void Dispose()
        {
        }

        #endregion
    }
}
