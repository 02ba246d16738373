DROP TABLE IF EXISTS Orders;
CREATE TABLE Orders (id INTEGER PRIMARY KEY, customer VARCHAR(40), qty INTEGER);
INSERT INTO Orders VALUES (1, '张三', 3), (2, 'Li Si', 5), (3, 'Wang Wu', 2);
