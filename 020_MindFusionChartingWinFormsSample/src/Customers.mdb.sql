-- Customers.mdb: the sample database, as a plain SQL script read by the OleDb stand-in.
-- Dates are written yyyy-MM-dd HH:mm:ss, the form in which the stand-in passes date parameters.
CREATE TABLE Customers (CustomerID INTEGER PRIMARY KEY, CustomerName TEXT, CustomerPhone TEXT,
	TotalSales DOUBLE, Company TEXT, DateAdded DATETIME);
INSERT INTO Customers VALUES (1, 'Robert King', '(206) 555-8122', 1250.5, 'Northwind Traders', '2008-11-03 00:00:00');
INSERT INTO Customers VALUES (2, 'Laura Callahan', '(206) 555-1189', 980, 'Alfreds Futterkiste', '2008-12-18 00:00:00');
INSERT INTO Customers VALUES (3, 'Nancy Davolio', '(206) 555-9857', 2310.75, 'Ana Trujillo Emparedados', '2009-01-22 00:00:00');
INSERT INTO Customers VALUES (4, 'Andrew Fuller', '(206) 555-9482', 1740, 'Antonio Moreno Taqueria', '2009-02-14 00:00:00');
INSERT INTO Customers VALUES (5, 'Janet Leverling', '(206) 555-3412', 3120.2, 'Around the Horn', '2009-03-09 00:00:00');
INSERT INTO Customers VALUES (6, 'Margaret Peacock', '(206) 555-8122', 860.4, 'Berglunds snabbkop', '2009-04-27 00:00:00');
INSERT INTO Customers VALUES (7, 'Steven Buchanan', '(71) 555-4848', 2590, 'Blauer See Delikatessen', '2009-06-05 00:00:00');
INSERT INTO Customers VALUES (8, 'Michael Suyama', '(71) 555-7773', 1475.9, 'Blondel pere et fils', '2009-07-19 00:00:00');
INSERT INTO Customers VALUES (9, 'Anne Dodsworth', '(71) 555-4444', 2045, 'Bolido Comidas preparadas', '2009-09-02 00:00:00');
INSERT INTO Customers VALUES (10, 'Maria Anders', '030-0074321', 3380.6, 'Bon app', '2009-10-16 00:00:00');
INSERT INTO Customers VALUES (11, 'Thomas Hardy', '(171) 555-7788', 1190, 'Bottom-Dollar Markets', '2009-12-01 00:00:00');
INSERT INTO Customers VALUES (12, 'Christina Berglund', '0921-12 34 65', 2755.3, 'Cactus Comidas para llevar', '2010-01-25 00:00:00');
INSERT INTO Customers VALUES (13, 'Hanna Moos', '0621-08460', 1620, 'Centro comercial Moctezuma', '2010-03-11 00:00:00');
INSERT INTO Customers VALUES (14, 'Frederique Citeaux', '88.60.15.31', 2980.45, 'Chop-suey Chinese', '2010-05-04 00:00:00');
INSERT INTO Customers VALUES (15, 'Martin Sommer', '(91) 555 22 82', 1335, 'Comercio Mineiro', '2010-06-28 00:00:00');
INSERT INTO Customers VALUES (16, 'Laurence Lebihan', '91.24.45.40', 2210.8, 'Consolidated Holdings', '2010-08-17 00:00:00');
INSERT INTO Customers VALUES (17, 'Elizabeth Lincoln', '(604) 555-4729', 1895, 'Drachenblut Delikatessen', '2010-10-06 00:00:00');
INSERT INTO Customers VALUES (18, 'Victoria Ashworth', '(171) 555-1212', 3045.15, 'Du monde entier', '2010-11-23 00:00:00');
